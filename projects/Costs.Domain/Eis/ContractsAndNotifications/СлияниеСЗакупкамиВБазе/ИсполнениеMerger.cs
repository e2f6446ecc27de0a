/*
 * Pairs destination execution records with source records through the delivery and payment
 * documents they contain, and copies the publication date across when execution and stage numbers
 * agree. Documents are keyed by type, number and calendar date. Only keys that appear exactly once
 * on each side are used, so every pairing is one-to-one. The result lists the destination records
 * that found a partner; they are the same instances, changed in place.
 */
using Costs.Domain.Контракты;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Eis.ContractsAndNotifications.СлияниеСЗакупкамиВБазе
{
    static class ИсполнениеMerger
    {
        private struct ДокументId
        {
            public ТипДокумента тип;
            public string номер;
            public DateTime дата;

            public override string ToString()
            {
                return string.Format("{0} #{1} {2:yyyy-MM-dd}", тип, номер, дата);
            }
        }

        private enum ТипДокумента : byte
        {
            Поставка,
            Оплата
        }

        private static IEnumerable<ДокументId> SelectДокументIds(ТипДокумента тип, IEnumerable<ДокументОбИсполнении> docs)
        {
            // Dates are cut to the day, so documents differing only in time of day get the same
            // key.
            return docs.Select(
                x =>
                    new ДокументId()
                    {
                        тип = тип,
                        номер = x.НомерДокумента,
                        дата = x.Дата.Date
                    });
        }

        private static IEnumerable<ДокументId> GetДокументIds(ИнформацияОбИсполнении ии)
        {
            // Tagging by type keeps a delivery and a payment with the same number and date apart.
            return SelectДокументIds(ТипДокумента.Поставка, ии.ДокументыОПоставке).Concat(SelectДокументIds(ТипДокумента.Оплата, ии.ДокументыОбОплате));
        }

        internal static List<ИнформацияОбИсполнении> UpdateИсполнения(ICollection<ИнформацияОбИсполнении> dst, ICollection<ИнформацияОбИсполнении> src)
        {
            // Returns keys seen exactly once across all records of one side, counting duplicates
            // within one record as well. If two records both list the same payment number on the
            // same day, that key is dropped.
            HashSet<ДокументId> GetUniqueDocs(ICollection<ИнформацияОбИсполнении> ииs)
            {
                return new HashSet<ДокументId>(
                    ииs.SelectMany(x => GetДокументIds(x)).GroupBy(x => x).Where(a => a.Count() == 1).Select(x => x.Key).ToList()
                );
            }

            // Maps each common key to the record containing it. ToDictionary would throw on a
            // repeated key, so commonDocs must hold only keys that are unique on this side.
            IDictionary<ДокументId, ИнформацияОбИсполнении> IndexDocuments(IEnumerable<ИнформацияОбИсполнении> ииs, ISet<ДокументId> commonDocs)
            {
                return ииs.SelectMany(x => GetДокументIds(x), (ии, doc) => new { ии, doc })
                    .Where(x => commonDocs.Contains(x.doc))
                    .Select(x => new { x.doc, x.ии })
                    .ToDictionary(x => x.doc, x => x.ии);
            }

            HashSet<ДокументId> IntersectDocs(ISet<ДокументId> set1, ISet<ДокументId> set2)
            {
                var res = new HashSet<ДокументId>(set1);
                res.IntersectWith(set2);
                return res;
            }

            DateTime TruncateTime(DateTime r)
            {
                // Drops the sub-second part of the time.
                return new DateTime(r.Year, r.Month, r.Day, r.Hour, r.Minute, r.Second);
            }

            var merged = new List<ИнформацияОбИсполнении>();

            var srcUniqueDocs = GetUniqueDocs(src);
            var dstUniqueDocs = GetUniqueDocs(dst);

            //Документы, присутствующие в обеих частях и занимающие единственную позицию в своем документообороте
            var commonUniqueDocs = IntersectDocs(srcUniqueDocs, dstUniqueDocs);

            var srcIndexedDocs = IndexDocuments(src, commonUniqueDocs);

            foreach (var dstИи in dst)
            {
                //Элемент загружен из ЕИС. Его трогать не надо
                if (dstИи.ДатаПубликацииСведений != null && dstИи.НомерИсполненияВРамкахЭтапа != null)
                {
                    // Skipped records are also left out of the returned list.
                    continue;
                }

                //Документ ииDst занимает единственную позицию в документообороте. Такой документ можно сопоставить 1:1 с другими документами
                var dstУникальныеДокументыВДокументообороте =
                    GetДокументIds(dstИи)
                        .Where(x => commonUniqueDocs.Contains(x))
                        .Take(1)
                        .ToList();

                // Only the first common unique key decides the partner, with delivery documents
                // checked before payment ones.
                if (dstУникальныеДокументыВДокументообороте.Any() && srcIndexedDocs.ContainsKey(dstУникальныеДокументыВДокументообороте.Single()))
                {
                    //Подобранный для dstИи документ из SRC (srcИи)
                    var srcИи = srcIndexedDocs[dstУникальныеДокументыВДокументообороте.Single()]; //индексированный документ src-а

                    //dst.НомерИсполненияВРамкахЭтапа == src.НомерИсполненияВРамкахЭтапа
                    if (dstИи.НомерИсполненияВРамкахЭтапа != null && dstИи.НомерИсполненияВРамкахЭтапа == srcИи.НомерИсполненияВРамкахЭтапа)
                    {
                        //У dst.ДатаПубликацииСведений == null
                        if (srcИи.ДатаПубликацииСведений != null &&
                            //Номер Этапа совпадает:
                            dstИи.IsSameЭтап(srcИи)
                            //Загруженный источник не был подключен к ЭИС (точнее, хочется думать что не был, так как ДатаПубликацииСведений == null)
                        )
                        {
                            // Reaching here implies the dst date is null, since a record with both
                            // a number and a date would have been skipped above.
                            dstИи.ДатаПубликацииСведений = TruncateTime(srcИи.ДатаПубликацииСведений.Value);
                        }
                    }

                    merged.Add(dstИи);
                }
            }

            return merged;
        }
    }
}
