/*
 * Turns the four row sets loaded by DbQuerier into one flat list of
 * АналитикаПоПоставкамИОплатамRow. ComposeResult first indexes link pairs by ОплатаId, ПоставкаRow
 * rows by ПоставкаId and stages by ЗакупкаId. It then emits one row per ПоставкаRow, followed by
 * one row per ОплатаRow. Rows of the first kind carry ПоставленоНаСумму and leave the Оплата
 * fields null. Rows of the second kind carry ОплаченоНаСумму plus a text list of their linked
 * Поставка documents. Both kinds get their stage text from FindЭтап.
 */
using Costs.Domain.Caculators.Аналитика.ПоПоставкамИОплатам;
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;
using Costs.Server.BackendServices.Аналитики.Поставки;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

namespace Costs.Server.Core.BackendServices.Аналитики.ПоПоставкамИОплатам
{
    class ResultComposer
    {
        public IReadOnlyCollection<АналитикаПоПоставкамИОплатамRow> ComposeResult(АналитикаПоПоставкамИОплатамData data)
        {
            var оплатаIdToПоставкаIdLookup = data.оплатыЗаПоставкиRows.ToLookup(x => x.ОплатаId, x => x.ПоставкаId);
            // ToImmutableDictionary throws on a repeated key, so each ПоставкаId must occur only
            // once in поставкиRows.
            var поставкиDic = data.поставкиRows.ToImmutableDictionary(x => x.ПоставкаId);
            var этапыByЗакупкаIdLookup = data.этапыRows.ToLookup(x => x.ЗакупкаId);
            // Output order is every Поставка row in query order, then every Оплата row.
            // ToImmutableArray runs the deferred Select and Concat once.
            return data.поставкиRows.Select(x => new АналитикаПоПоставкамИОплатамRow
            {
                    ДатаДокумента = x.ДатаДокумента,
                    ДатаЗаключенияКонтракта = x.ДатаЗаключенияКонтракта,
                    ЗакупкаId = x.ЗакупкаId,
                    ИКЗ = Закупка.GetИКЗ(x.ИКЗДляПрямогоДоговора, x.ИКЗИзвещения),
                    НомерДоговора = x.НомерДоговора,
                    НомерДокумента = x.НомерДокумента,
                    ОплатаЗаПоставки = null,
                    ОплаченоНаСумму = null,
                    РеестровыйНомерКонтракта = x.РеестровыйНомерКонтракта,
                    ТипДокумента = АналитикаПоПоставкамИОплатамRow.ТипИсполнительногоДокумента.Поставка,
                    ПоставленоНаСумму = x.ПоставленоНаСумму,
                    Этап = FindЭтап(x.ЭтапSID, x.ЭтапStartDate, x.ЭтапEndDate, этапыByЗакупкаIdLookup, x.ЗакупкаId),
                }).Concat(data.оплатыRows.Select(x => new АналитикаПоПоставкамИОплатамRow
                {
                    ДатаДокумента = x.ДатаДокумента,
                    ДатаЗаключенияКонтракта = x.ДатаЗаключенияКонтракта,
                    ЗакупкаId = x.ЗакупкаId,
                    ИКЗ = Закупка.GetИКЗ(x.ИКЗДляПрямогоДоговора, x.ИКЗИзвещения),
                    НомерДоговора = x.НомерДоговора,
                    НомерДокумента = x.НомерДокумента,
                    ОплатаЗаПоставки = CalcОплатаЗаПоставки(x, оплатаIdToПоставкаIdLookup, поставкиDic),
                    ОплаченоНаСумму = x.ОплаченоНаСумму,
                    РеестровыйНомерКонтракта = x.РеестровыйНомерКонтракта,
                    ТипДокумента = АналитикаПоПоставкамИОплатамRow.ТипИсполнительногоДокумента.Оплата,
                    ПоставленоНаСумму = null,
                    Этап = FindЭтап(x.ЭтапSID, x.ЭтапStartDate, x.ЭтапEndDate, этапыByЗакупкаIdLookup, x.ЗакупкаId),
                })).ToImmutableArray();
        }

        static string CalcОплатаЗаПоставки(
            ОплатаRow оплата,
            ILookup<int, int> оплатаIdToПоставкаIdLookup,
            System.Collections.Immutable.ImmutableDictionary<int, ПоставкаRow> поставкиDic
            )
        {
            // A lookup returns an empty group for an absent ОплатаId, so an unlinked payment ends
            // up with null. Every linked ПоставкаId must be present in поставкиDic, or the indexer
            // throws. Sorting is by date, then by НомерДокумента as a string, then by id. For
            // example, numbers "10" and "9" on the same date come out with "10" first.
            var rows = оплатаIdToПоставкаIdLookup[оплата.ОплатаId].Select(x => поставкиDic[x])
                .OrderBy(x => x.ДатаДокумента).ThenBy(x => x.НомерДокумента).ThenBy(x => x.ПоставкаId)
                .Select(x => FormatПоставкаДляОплаты(x)).ToArray();
            if (rows.Length == 0)
            {
                return null;
            }
            else
            {
                // Linked documents are separated by a semicolon and a space.
                return string.Join("; ", rows);
            }
        }

        static string? FormatПоставкаДляОплаты(ПоставкаRow x)
        {
            // The date is printed as day.month.four-digit year, and the number is inserted as
            // stored.
            return $"№{x.НомерДокумента} от {x.ДатаДокумента:dd.MM.yyyy}";
        }

        static string? FindЭтап(long? этапSID, System.DateTime? этапStartDate, System.DateTime? этапEndDate, ILookup<int, ЭтапRow> этапы, int закупкаId)
        {
            // Indexing an ILookup with an absent key returns an empty sequence instead of
            // throwing, so a purchase without stages reaches the first null return.
            var этапыByЗакупку = этапы[закупкаId].ToArray();
            if(этапыByЗакупку.Length == 0)
            {
                return null;
            }
            // The first stage that IsSameЭтап accepts wins. Both tuples are built as (SID, end,
            // start), so their positions line up.
            var foundRow = этапыByЗакупку.FirstOrDefault(x => ЭтапИсполненияВКонтракте.IsSameЭтап((этапSID, этапEndDate, этапStartDate), (x.SID, x.EndDate, x.StartDate)));
            if(foundRow == null)
            {
                return null;
            }
            // The text comes from the matched stage row's own dates and name, not from the
            // document's Этап fields.
            return ЭтапИсполненияВКонтракте.FormatЭтап(foundRow.StartDate, foundRow.EndDate, foundRow.НаименованиеЭтапа);
        }
    }
}
