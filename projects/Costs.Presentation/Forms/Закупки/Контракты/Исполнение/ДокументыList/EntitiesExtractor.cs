/*
 * Rebuilds execution-information objects (ИнформацияОбИсполнении) from a flat list of document row
 * view models. Each row's Entity is sorted by its concrete type into a per-type dictionary keyed
 * by the row's ИнформацияОбИсполнении, with Update appending it to that key's list. The distinct
 * keys are then emptied of their documents, refilled from the dictionaries through
 * GetAllDocuments, and appended to the caller's collection. Only objects referenced by at least
 * one row are touched or returned.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using System;


namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList
{
    internal class EntitiesExtractor
    {
        /// <summary>
        /// Results are added to информацияОбИсполненииs without clearing it first, so anything it
        /// already holds stays; an empty vms adds nothing.
        /// </summary>
        internal void GetИнформацияОбИсполнении(
            ICollection<ИнформацияОбИсполнении> информацияОбИсполненииs,
            ICollection<ДокументИсполненияRowViewModel> vms)
        {
            // One dictionary per document type; keys use the equality of ИнформацияОбИсполнении,
            // so rows that carry equal objects share one list.
            Dictionary<ИнформацияОбИсполнении, List<ДокументОПоставке>> dict1 = new Dictionary<ИнформацияОбИсполнении, List<ДокументОПоставке>>();
            Dictionary<ИнформацияОбИсполнении, List<ДокументОбОплате>> dict2 = new Dictionary<ИнформацияОбИсполнении, List<ДокументОбОплате>>();
            Dictionary<ИнформацияОбИсполнении, List<Расторжение>> dict3 = new Dictionary<ИнформацияОбИсполнении, List<Расторжение>>();
            Dictionary<ИнформацияОбИсполнении, List<СписаниеНеустойки>> dict4 = new Dictionary<ИнформацияОбИсполнении, List<СписаниеНеустойки>>();
            Dictionary<ИнформацияОбИсполнении, List<Неустойка>> dict5 = new Dictionary<ИнформацияОбИсполнении, List<Неустойка>>();

            Dictionary<ИнформацияОбИсполнении,
               List<ПереплатаИВозвратПереплатыCollections>> dict7 = new Dictionary<ИнформацияОбИсполнении, List<ПереплатаИВозвратПереплатыCollections>>();
            Dictionary<ИнформацияОбИсполнении, List<ПрекращениеОбязательств>> dict8 = new Dictionary<ИнформацияОбИсполнении, List<ПрекращениеОбязательств>>();

            foreach (var vm in vms)
            {
                var entity = vm.Entity;

                // Pattern matching takes the first case that fits, so if one document type derives
                // from another, the earlier case wins.
                switch (entity)
                {
                    case ДокументОПоставке doc:
                        Update(dict1, vm.ИнформацияОбИсполнении, doc);
                        break;
                    case ДокументОбОплате doc:
                        Update(dict2, vm.ИнформацияОбИсполнении, doc);
                        break;
                    case Расторжение doc:
                        Update(dict3, vm.ИнформацияОбИсполнении, doc);
                        break;
                    case СписаниеНеустойки doc:
                        Update(dict4, vm.ИнформацияОбИсполнении, doc);
                        break;
                    case Неустойка doc:
                        Update(dict5, vm.ИнформацияОбИсполнении, doc);
                        break;
                    case ПереплатаИВозвратПереплатыCollections doc:
                        // The copy is stored rather than the entity, so the Clear in the reset
                        // step cannot empty it if the entity is the same instance as the target
                        // collection.
                        Update(dict7, vm.ИнформацияОбИсполнении, doc.CreateCopy());
                        break;
                    case ПрекращениеОбязательств doc:
                        Update(dict8, vm.ИнформацияОбИсполнении, doc);
                        break;
                    default:
                        // An entity type with no case stops the rebuild here, before any
                        // ИнформацияОбИсполнении has been reset.
                        throw new NotImplementedException(vm.Entity.GetType().Name);
                }
            }

            // Keys of all seven dictionaries are merged and deduplicated, so an object holding,
            // for example, both a delivery and a payment document is reset and returned once.
            var информацияОбИсполненииsLocal = dict1.Keys
                                         .Concat(dict2.Keys)
                                         .Concat(dict3.Keys)
                                         .Concat(dict5.Keys)
                                         .Concat(dict4.Keys)
                                         .Concat(dict7.Keys)
                                         .Concat(dict8.Keys)
                                         .Distinct()
                                         .ToList();

            // The reset runs once per object after all rows are grouped, so documents filled in
            // for one type are never wiped by a reset meant for another; anything the object held
            // that no row supplies is dropped.
            информацияОбИсполненииsLocal.ForEach(x =>
            {
                x.ДокументыОПоставке.Clear();
                x.ДокументыОбОплате.Clear();
                x.Неустойки.Clear();
                x.Расторжение = null;
                x.СписанияНеустойкиШтрафаПени = null;
                x.ПереплатаИВозвратПереплатыCollections.Clear();
                x.ПрекращениеОбязательств = null;
            });

            GetAllDocuments(dict1).ForEach(p => p.Item1.ДокументыОПоставке.Add(p.Item2));
            GetAllDocuments(dict2).ForEach(p => p.Item1.ДокументыОбОплате.Add(p.Item2));
            // These properties hold a single value, so if two rows give Расторжение for the same
            // object, each assignment overwrites the previous one and the last in list order
            // remains.
            GetAllDocuments(dict3).ForEach(p => p.Item1.Расторжение = p.Item2);
            GetAllDocuments(dict4).ForEach(p => p.Item1.СписанияНеустойкиШтрафаПени = p.Item2);
            GetAllDocuments(dict5).ForEach(p => p.Item1.Неустойки.Add(p.Item2));
            GetAllDocuments(dict7).ForEach(p => p.Item1.ПереплатаИВозвратПереплатыCollections.AddUniqueObjectsFrom(p.Item2));
            GetAllDocuments(dict8).ForEach(p => p.Item1.ПрекращениеОбязательств = p.Item2);

            информацияОбИсполненииsLocal.ForEach(x => информацияОбИсполненииs.Add(x));
        }

        /// <summary>
        /// Get-or-create: the first call for a key adds an empty list and later calls append to it;
        /// an equal value given twice is kept twice.
        /// </summary>
        internal static void Update<T>(Dictionary<ИнформацияОбИсполнении, List<T>> d, ИнформацияОбИсполнении ии, T v)
        {
            List<T> list;
            if (!d.TryGetValue(ии, out list))
            {
                d.Add(ии, list = new List<T>());
            }
            list.Add(v);
        }

        /// <summary>
        /// Flattens each key's list into (key, document) pairs; ToList materializes them so the
        /// caller can use List.ForEach to apply the assignments.
        /// </summary>
        internal static List<(ИнформацияОбИсполнении, T)> GetAllDocuments<T>(Dictionary<ИнформацияОбИсполнении, List<T>> d)
            => d.SelectMany(x => x.Value, (kvp, doc) => (kvp.Key, doc)).ToList();
    }
}
