/*
 * Merges specification positions loaded from the EIS into the purchase-planning and contract
 * specification collections already held in the database. Existing objects are updated in place,
 * so their identity and ids survive, and EIS positions with no counterpart become new or imported
 * entries. The generic path asks СпецификацияMatchSearcher to pair items by key selectors, runs a
 * type-specific updater on each pair and on a blank object per unmatched EIS item, then reconciles
 * the owning collection with MakeSameCollection. The 223 contract paths skip the searcher and
 * match by position GUID, then description and quantity, or by ordinal number. A толькоСиды flag
 * narrows every path to refreshing identifiers.
 */
using Costs.Domain;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Mirivex.Clr;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Eis.ContractsAndNotifications.СлияниеСЗакупкамиВБазе
{
    /// <summary>
    /// состав спецификаций берём из ЕИС, но все id остаются неизменны
    /// </summary>
    public static class СпецификацииMerger
    {
        #region MergeСпецификацииЗакупки

        /// <summary>
        /// Resolves the purchase's planning object through
        /// EnsureExplicitSpecifiedПланированиеЗакупки and merges into its specification collection.
        /// </summary>
        public static void MergeСпецификацииЗакупки(Закупка mergeIn,
                                              IEnumerable<СпецификацияЗакупки> загруженныеСпецификации,
                                              bool толькоСиды)
        {
            MergeСпецификацииЗакупки(mergeIn.EnsureExplicitSpecifiedПланированиеЗакупки(), загруженныеСпецификации, толькоСиды);
        }

        /// <summary>
        /// In толькоСиды mode only matched database specifications are touched, and the merged
        /// list, including clones of unmatched EIS items, is discarded. In full mode the collection
        /// is then made equal to the merged list, which drops unpaired database items.
        /// </summary>
        public static void MergeСпецификацииЗакупки(ПланированиеЗакупки планированиеЗакупкиDst, IEnumerable<СпецификацияЗакупки> спецификацииEis, bool толькоСиды)
        {
            // The shared merge works on the base type, so the updater casts both sides back to
            // СпецификацияЗакупки before calling the purchase overload.
            Action<(Спецификация to, Спецификация from)> updater = x =>
                                                                   {
                                                                       UpdateСпецификация((СпецификацияЗакупки)x.to, (СпецификацияЗакупки)x.from, толькоСиды);
                                                                   };
            var inputСпецификацииDb = планированиеЗакупкиDst.Спецификации.Cast<Спецификация>().ToList();
            var merged = MergeСпецификацияs(inputСпецификацииDb,
                                            спецификацииEis,
                                            updater,
                                            СпецификацияЗакупки.GetСпецификацияЗакупкиKeySelectors(),
                                            () => new СпецификацияЗакупки());
            if (!толькоСиды)
            {
                MakeSameCollection(планированиеЗакупкиDst.Спецификации, merged.Cast<СпецификацияЗакупки>().ToList());
            }
        }

        #endregion

        #region MergeСпецификацииКонтракта

        /// <summary>
        /// Each database specification is paired with at most one imported one; unpaired database
        /// specifications are removed, and unpaired imported objects are added to the contract as
        /// they are, not copied.
        /// </summary>
        public static void MergeСпецификацииКонтрактаПо223Guid(Контракт dstКонтракт,
                                              List<СпецификацияКонтракта> srcСпецификации)
        {
            // When several imported items share a PositionEisGuid, the one with the lowest GUID is
            // the only one reachable by that key; the others stay in the unmatched list and are
            // added later.
            var srcСпецификацииByPositionEisGuid = srcСпецификации.GroupBy(x => x.PositionEisGuid)
                                                                  .Select(x => x.OrderBy(xx => xx.GUID).First())
                                                                  .ToDictionary(x => x.PositionEisGuid);
            // Descriptions are lower-cased on both sides, so matching by description ignores case;
            // empty descriptions are left out of the lookup.
            var importedСпецификацииByОписание = srcСпецификации.Where(x => !string.IsNullOrEmpty(x.Описание)).ToLookup(x => x.Описание.ToLowerInvariant());

            // Reference equality keeps two distinct objects apart even if their type defines value
            // equality.
            var pairs = new Dictionary<СпецификацияКонтракта, СпецификацияКонтракта>(new ReferenceEqualer<СпецификацияКонтракта>()); //спецификация ЛС, спецификация из ЕИС
            var matchedСпецификации = new List<СпецификацияКонтракта>();
            var unmatchedСпецификации = srcСпецификации.ToList();
            foreach (var dbContractSpec in dstКонтракт.Спецификации.Cast<СпецификацияКонтракта>())
            {
                // A null database description becomes an empty string, which FindSpec223 treats as
                // no description and skips that search.
                var found = FindSpec223(srcСпецификацииByPositionEisGuid, importedСпецификацииByОписание, dbContractSpec.PositionEisGuid, dbContractSpec.Описание?.ToLowerInvariant() ?? "", dbContractSpec.Количество);
                // If an imported item is already paired with an earlier database specification,
                // this one stays unmatched and is removed, so the earlier item in collection order
                // wins.
                if (found != null && !pairs.ContainsValue(found)) //поиск по дубликатам
                {
                    pairs[dbContractSpec] = found;
                    matchedСпецификации.Add(dbContractSpec);
                    unmatchedСпецификации.Remove(found);
                }
            }

            foreach (var pair in pairs)
            {
                // Updates run only after all pairs are fixed, so matching reads the values the
                // items had before the merge.
                UpdateСпецификация(pair.Key, pair.Value, false);
            }

            // The resulting list is the matched database objects followed by the leftover imported
            // objects.
            matchedСпецификации.AddRange(unmatchedСпецификации);

            MakeSameCollection(dstКонтракт.Спецификации, matchedСпецификации);
        }

        /// <summary>
        /// Only the national-regime fields of matched specifications are refreshed. The merged list
        /// is discarded and the collection keeps its members, so unmatched EIS items never reach
        /// it.
        /// </summary>
        public static void MergeСпецификацииЗакупки223(ПланированиеЗакупки планированиеЗакупкиDst, IEnumerable<СпецификацияЗакупки> спецификацииEis, bool толькоСиды)
        {
            // The SIDs-only mode changes nothing on this path.
            if (толькоСиды)
            {
                return;
            }
            Action<(Спецификация to, Спецификация from)> updater = x =>
                    {
                        UpdateНацРежимВСпецификации((СпецификацияЗакупки)x.to, (СпецификацияЗакупки)x.from);
                    };
            // The trimming of Описание inside the shared merge still applies to the matched
            // database specifications.
            _ = MergeСпецификацияs(планированиеЗакупкиDst.Спецификации.Cast<Спецификация>().ToList(),
                                   спецификацииEis,
                                   updater,
                                   СпецификацияЗакупки.GetСпецификацияЗакупкиKeySelectors(),
                                   () => new СпецификацияЗакупки());
        }

        /// <summary>
        /// Search order: exact PositionEisGuid, then a case-insensitive description match narrowed
        /// by quantity, otherwise null.
        /// </summary>
        private static СпецификацияКонтракта FindSpec223(Dictionary<string, СпецификацияКонтракта> srcСпецификацииByPositionEisGuid, ILookup<string, СпецификацияКонтракта> importedСпецификацииByОписание,
            string patternPositionEisGuid, string patternОписание, decimal? patternКоличество)
        {
            if (!string.IsNullOrEmpty(patternPositionEisGuid) && srcСпецификацииByPositionEisGuid.TryGetValue(patternPositionEisGuid, out var foundByPositionEisGuid))
            {
                return foundByPositionEisGuid;
            }

            // Relies on the caller having lower-cased patternОписание to match the lookup keys.
            if (!string.IsNullOrEmpty(patternОписание) && importedСпецификацииByОписание.Contains(patternОписание))
            {
                var foundByОписание = importedСпецификацииByОписание[patternОписание].ToList();

                if (foundByОписание.Count == 1)
                {
                    return foundByОписание[0];
                }

                // Example: three imported items described "бинт" with quantities 5, 5 and 10. A
                // pattern quantity of 10 picks the single 10; a quantity of 5 finds two, so the
                // fallback takes the lowest GUID among all three, not only among those with
                // quantity 5.
                if (patternКоличество != null)
                {
                    var foundByОписаниеAndКоличество = foundByОписание.Where(x => x.Количество == patternКоличество.Value).ToList();
                    if (foundByОписаниеAndКоличество.Count == 1)
                    {
                        return foundByОписаниеAndКоличество[0];
                    }
                }

                //просто берём первый
                return foundByОписание.OrderBy(x => x.GUID).First();
            }

            return null;
        }

        /// <param name="контракт">ссылки на спецификации в контракте не меняются, все iD - тоже, но состав спец может меняться</param>
        public static void MergeСпецификацииКонтрактаПо223PositionOrdinal(Контракт контракт,
                                              List<СпецификацияКонтракта> importedСпецификации)
        {
            // ContractPositionEisOrdinalNumber.Value is read for every imported item, so each must
            // carry an ordinal; duplicates by ordinal keep the lowest GUID for updating.
            var importedСпецификацииDict = importedСпецификации.GroupBy(x => x.ContractPositionEisOrdinalNumber.Value)
                                                                  .Select(x => x.OrderBy(xx => xx.GUID).First())
                                                                  .ToDictionary(x => x.ContractPositionEisOrdinalNumber.Value);

            // Database specifications without an ordinal, or with one not imported, are left out
            // of the list and so removed by MakeSameCollection.
            var matchedСпецификации = контракт.Спецификации.Where(x => x.ContractPositionEisOrdinalNumber.HasValue && importedСпецификацииDict.ContainsKey(x.ContractPositionEisOrdinalNumber.Value)).ToList();
            var foundOrdinals = matchedСпецификации.Select(x => x.ContractPositionEisOrdinalNumber.Value).ToSet();

            // Two database specifications with the same ordinal are both kept and both updated
            // from the same imported item.
            matchedСпецификации.ForEach(x => UpdateСпецификация(x, importedСпецификацииDict[x.ContractPositionEisOrdinalNumber.Value], false));
            // Every imported item whose ordinal had no database match is appended, including
            // duplicates sharing one ordinal.
            matchedСпецификации.AddRange(importedСпецификации.Where(x => !foundOrdinals.Contains(x.ContractPositionEisOrdinalNumber.Value)));

            MakeSameCollection(контракт.Спецификации, matchedСпецификации);
        }

        /// <summary>
        /// Same flow as the purchase overload, with contract key selectors and the contract
        /// updater.
        /// </summary>
        public static void MergeСпецификацииКонтракта(Контракт контракт,
                                              IEnumerable<СпецификацияКонтракта> спецификацииEis, bool толькоСиды)
        {
            Action<(Спецификация to, Спецификация from)> updater = x =>
                                                                   {
                                                                       UpdateСпецификация((СпецификацияКонтракта)x.to, (СпецификацияКонтракта)x.from, толькоСиды);
                                                                   };
            var inputСпецификацииDb = контракт.Спецификации.Cast<Спецификация>().ToList();
            var merged = MergeСпецификацияs(inputСпецификацииDb,
                                            спецификацииEis,
                                            updater,
                                            СпецификацияКонтракта.GetСпецификацияКонтрактаKeySelectors(),
                                            () => new СпецификацияКонтракта());
            // As in the purchase overload, the collection keeps its members in SIDs-only mode.
            if (!толькоСиды)
            {
                MakeSameCollection(контракт.Спецификации, merged.Cast<СпецификацияКонтракта>().ToList());
            }
        }
        #endregion

        #region Updaters

        /// <summary>
        /// выполняем не слепое копирование, а с сохранением старых значений, если более свежих нет
        /// </summary>
        private static void UpdateСпецификация(СпецификацияЗакупки to, СпецификацияЗакупки from, bool толькоСиды)
        {
            // Identifiers are copied in both modes, before the толькоСиды check.
            to.SID = from.SID;
            to.ExternalSid = from.ExternalSid;

            // Captured before UpdateСпецификацияBase overwrites ОКПД with the EIS value, so the
            // stored value can be restored below.
            var oldОКПД = to.ОКПД;
            UpdateСпецификацияBase(to, from, толькоСиды);
            if (толькоСиды)
            {
                return;
            }
            to.УточнениеОКПД2 = from.УточнениеОКПД2;

            // True only when the EIS drug exists and was not loaded from the EIS reference
            // directory; the trailing ?? false turns a missing result into false.
            var replaceОКПД = from.ЛекарственныйПрепаратContainer.With(x => x.ЛекарственныйПрепарат).WithStruct(x => !x.ЗагруженоИзСправочникаЕИС) ?? false;
            // For such a drug the previously stored code is kept, unless it was empty, in which
            // case the EIS code copied by the base update stays.
            if (replaceОКПД && !string.IsNullOrEmpty(oldОКПД))
            {
                to.ОКПД = oldОКПД;
            }

            // With a manually defined drug the stored drug data is left untouched; otherwise it
            // follows the EIS side.
            if (!replaceОКПД)
            {
                if (from.ЛекарственныйПрепаратContainer != null)
                {
                    if (from.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат != null)
                    {
                        // Missing target objects are created first, so CopyFrom writes into an
                        // existing instance and keeps its identity.
                        to.ЛекарственныйПрепаратContainer ??= new ЛекарственныйПрепаратContainer4Извещение();
                        to.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат ??= new ЛекарственныйПрепарат4Закупка();
                        to.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат
                          .CopyFrom(from.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат);
                    }
                    else
                    {
                        to.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат = null;
                        //ПОКА что отвязываем только создаваемую спецификацию, чтобы гибче реагировать на изменения справочников
                    }
                }
                else
                {
                    // A null EIS container clears the container on the target as well.
                    to.ЛекарственныйПрепаратContainer = null;
                }
            }

            to.ТоварныйЗнак_ДопускаетсяПоставкаЭквивалента = from.ТоварныйЗнак_ДопускаетсяПоставкаЭквивалента;
            to.ТоварныйЗнак_ЗнакиОбслуживания = from.ТоварныйЗнак_ЗнакиОбслуживания;
            to.ТоварныйЗнак_ТоварныйЗнак = from.ТоварныйЗнак_ТоварныйЗнак;

            // National-regime fields are copied last, the same step the 223 purchase merge runs on
            // its own.
            UpdateНацРежимВСпецификации(to, from);
        }

        private static void UpdateНацРежимВСпецификации(СпецификацияЗакупки to, СпецификацияЗакупки from)
        {
            to.НацРежим = from.НацРежим;
            to.ИсключенияНацРежим = from.ИсключенияНацРежим;
            to.ИсключенияНацРежимОбоснование = from.ИсключенияНацРежимОбоснование;
        }

        /// <summary>
        /// выполняем не слепое копирование, а с сохранением старых значений, если более свежих нет
        /// </summary>
        private static void UpdateСпецификацияBase(Спецификация dst, Спецификация src, bool toЛькоСиды)
        {
            // In SIDs-only mode МедИзделие is filled just once, while it still holds its default
            // value; later calls keep it.
            if (toЛькоСиды)
            {
                if (dst.МедИзделие == default)
                {
                    //Изначально значение несоответствия НКМИ решено было взять только с первого опубликованного
                    //Но запросы на изменение данных приходят на версии Проект, соответственно изменений не было бы.
                    //Поэтому решено исключить обновление этого поля для последующих версий закупки
                    dst.МедИзделие = src.МедИзделие;
                }

                return;
            }

            // In full mode the descriptive fields below are overwritten unconditionally, nulls
            // included.
            dst.МедИзделие = src.МедИзделие;

            dst.ЕдиницаИзмерения = src.ЕдиницаИзмерения;

            dst.Количество = src.Количество;

            dst.Описание = src.Описание;

            dst.КлассификаторКода = src.КлассификаторКода;

            dst.КТРУ = src.КТРУ;

            dst.НКМИ = src.НКМИ;

            dst.НевозможноОпределитьКоличество = src.НевозможноОпределитьКоличество;

            dst.ОКПД = src.ОКПД;
            // Price, sum and purchase-object type are taken only when the EIS supplies a non-zero
            // value; e.g. EIS price 0 and stored price 150 leaves 150.
            if (src.ЦенаЗаЕдиницу > 0)
            {
                dst.ЦенаЗаЕдиницу = src.ЦенаЗаЕдиницу;
            }

            if (src.Сумма > 0)
            {
                dst.Сумма = src.Сумма;
            }

            if (src.ТипОбъектаЗакупки != 0)
            {
                dst.ТипОбъектаЗакупки = src.ТипОбъектаЗакупки;
            }
        }

        /// <summary>
        /// выполняем не слепое копирование, а с сохранением старых значений, если более свежих нет
        /// </summary>
        private static void UpdateСпецификация(СпецификацияКонтракта dst, СпецификацияКонтракта src, bool toЛькоСиды)
        {
            // SID and, after the base update, PurchaseObjectSid are copied in both modes.
            dst.SID = src.SID;

            // Read before UpdateСпецификацияBase copies src.ОКПД into dst, so writing it back later
            // restores the value stored before this call.
            var oldОКПД = dst.ОКПД;

            UpdateСпецификацияBase(dst, src, toЛькоСиды);

            dst.PurchaseObjectSid = src.PurchaseObjectSid;

            if (toЛькоСиды)
            {
                // For each stored drug, the EIS drug with the same ВнешнийКодТН supplies
                // DrugTradeNameSid only when exactly one such drug exists; zero or several matches
                // leave the value unchanged.
                if (src.СпецификацияСЛекарственнымПрепаратом())
                {
                    foreach (var dstЛп in dst.ЛекарственныеПрепараты)
                    {
                        var srcЛекарственныеПрепараты = src.ЛекарственныеПрепараты.Where(x => x.ВнешнийКодТН == dstЛп.ВнешнийКодТН).ToArray();
                        if (srcЛекарственныеПрепараты.Length == 1)
                        {
                            dstЛп.DrugTradeNameSid = srcЛекарственныеПрепараты[0].DrugTradeNameSid;
                        }
                    }
                }
                return;
            }

            dst.СтавкаНДС = src.СтавкаНДС;

            dst.ПричинаИзмененияЕдизм = src.ПричинаИзмененияЕдизм;
            dst.ИнаяПричинаИзмененияЕдизм = src.ИнаяПричинаИзмененияЕдизм;

            dst.УточнениеОКПД2 = src.УточнениеОКПД2;

            // Applies when the EIS position has a drug and no stored drug came from the EIS
            // reference directory; All is also true when the stored list is empty.
            if (src.СпецификацияСЛекарственнымПрепаратом() && dst.ЛекарственныеПрепараты.All(x => !x.ЗагруженоИзСправочникаЕИС))
            {
                if (!string.IsNullOrEmpty(oldОКПД))
                {
                    dst.ОКПД = oldОКПД;
                }

                // In the one-to-one case AssignFrom updates the existing drug object; otherwise
                // the stored list is replaced by copies of the EIS drugs.
                if (src.ЛекарственныеПрепараты.Count == 1 && dst.ЛекарственныеПрепараты.Count == 1)
                {
                    dst.ЛекарственныеПрепараты.First().AssignFrom(src.ЛекарственныеПрепараты.First());
                }
                else
                {
                    dst.ЛекарственныеПрепараты.Clear();
                    src.ЛекарственныеПрепараты.Select(x => x.CreateCopy()).ToList().ForEach(x => dst.ЛекарственныеПрепараты.Add(x));
                }
            }
            else
            {
                // Stored drugs are matched by external МНН code or by МНН name; the first EIS
                // match updates the stored object, and stored drugs without a match are kept.
                foreach (var dstЛекарственныйПрепарат in dst.ЛекарственныеПрепараты)
                {
                    var srcЛекарственныйПрепарат = src.ЛекарственныеПрепараты.FirstOrDefault(c => dstЛекарственныйПрепарат.ВнешнийКодМНН == c.ВнешнийКодМНН || dstЛекарственныйПрепарат.НаименованиеМНН == c.НаименованиеМНН);
                    if (srcЛекарственныйПрепарат != null)
                    {
                        dstЛекарственныйПрепарат.AssignFrom(srcЛекарственныйПрепарат);
                    }
                }

                // EIS drugs that match no stored drug by code or name are added as copies.
                src.ЛекарственныеПрепараты.Where(c => !dst.ЛекарственныеПрепараты.Any(x => c.ВнешнийКодМНН == x.ВнешнийКодМНН || c.НаименованиеМНН == x.НаименованиеМНН)).Select(x => x.CreateCopy()).ToList().ForEach(x => dst.ЛекарственныеПрепараты.Add(x));
            }

            dst.КоличествоТекстом = src.КоличествоТекстом;
            dst.ОбъемМожетБытьУказанВКоличественномВыражении = src.ОбъемМожетБытьУказанВКоличественномВыражении;
            dst.ИспользоватьКоличествоТекстом = src.ИспользоватьКоличествоТекстом;
            dst.ExternalSid = src.ExternalSid;
            // Countries change only when the EIS list has entries; a null or empty EIS list keeps
            // the stored countries.
            if (src.СтраныПроизводителяТовара?.Count > 0)
            {
                // With no stored collection the EIS collection object itself is assigned, so both
                // specifications then share one collection instance.
                if (dst.СтраныПроизводителяТовара == null)
                {
                    dst.СтраныПроизводителяТовара = src.СтраныПроизводителяТовара;
                }
                else
                {
                    // An existing collection is refilled in place, so its object identity is kept.
                    dst.СтраныПроизводителяТовара.Clear();
                    foreach (var страна in src.СтраныПроизводителяТовара)
                    {
                        dst.СтраныПроизводителяТовара.Add(страна);
                    }
                }            
            }
            // Positional identifiers are copied in full mode only, after the match that used them.
            dst.PositionEisGuid = src.PositionEisGuid;
            dst.ContractPositionEisOrdinalNumber = src.ContractPositionEisOrdinalNumber;
            dst.СрокГодности = src.СрокГодности;
        }
        #endregion

        #region Common

        /// <summary>
        /// выравнивание коллекций спецификаций, приоритетом нового состава спецификаций (то, что попало в src)
        /// </summary>
        private static List<Спецификация> MergeСпецификацияs(List<Спецификация> inputСпецификацииDb, IEnumerable<Спецификация> спецификацииEis, Action<(Спецификация to, Спецификация from)> updater, IEnumerable<Func<Спецификация, string>> keys, Func<Спецификация> спецConstructor)
        {
            // Each pair holds the database item on the left and the EIS item on the right.
            var pairs = new List<СпецификацияMatchResult.Pair>(); //спецификация ЛС, спецификация из ЕИС
            var searcher = new СпецификацияMatchSearcher();
            // The searcher also reports EIS items left without a pair in RightUnmatched.
            var matchResult = searcher.SearchPairs(inputСпецификацииDb, спецификацииEis, keys);
            pairs.AddRange(matchResult.Pairs);
            pairs.ForEach(x =>
                          {
                              updater((x.left, x.right));
                          });
            // The result is the paired database objects in pair order followed by new objects
            // built from unmatched EIS items; database items without a pair are not in it.
            var продСпецификации = pairs.Select(x => x.left).Concat(CloneSpecs(matchResult.RightUnmatched, updater, спецConstructor)).ToList();
            продСпецификации.ForEach(x =>
                                     {
                                         // Trimming runs on the paired database objects too, so it
                                         // changes them even when the caller discards the result.
                                         x.Описание = x.Описание?.Trim();
                                     });
            return продСпецификации;
        }

        /// <summary>
        /// The Select is lazy: constructors and the updater run only when enumerated, which the
        /// caller's ToList does once.
        /// </summary>
        private static IEnumerable<Спецификация> CloneSpecs(List<Спецификация> srcs, Action<(Спецификация, Спецификация)> updater, Func<Спецификация> спецConstructor)
        {
            return srcs.Select(src =>
                               {
                                   var dst = спецConstructor();
                                   updater((dst, src));
                                   return dst;
                               });
        }

        /// <summary>
        /// Membership is set by the element type's default equality, and kept items are not
        /// reordered to follow src.
        /// </summary>
        private static void MakeSameCollection<T>(ICollection<T> dst, List<T> src) where T : СпецификацияBase
        {
            // Both differences are materialised before the collection is modified, so removing and
            // adding does not disturb their enumeration; Except also collapses duplicates.
            var toRemove = dst.Except(src).Cast<T>().ToList();
            var toAdd = src.Except(dst).Cast<T>().ToList();
            foreach (var dbContractDb in toRemove)
            {
                dst.Remove(dbContractDb);
            }

            foreach (var сpecificationEis in toAdd)
            {
                dst.Add(сpecificationEis);
            }
        }
        #endregion
    }
}
