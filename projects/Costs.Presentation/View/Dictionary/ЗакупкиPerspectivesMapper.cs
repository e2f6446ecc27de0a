/*
 * Maps each predefined purchase filter to a fixed Guid and back, so a filter can be passed or
 * stored as a Guid and recovered later. All three lookups do a linear search over one static table
 * of eight pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ServerInteraction;

namespace Costs.Presentation.View.Dictionary {
    public static class ЗакупкиPerspectivesMapper {
        /// <summary>
        /// Yields the Guids in table order.
        /// </summary>
        public static IEnumerable<Guid> GetGuids() => table.Select(x => x.Item1);
        /// <summary>
        /// Matches on Тип only. If two entries shared a Тип, the first would win. First throws
        /// InvalidOperationException when no entry matches.
        /// </summary>
        public static Guid GetGuid(PredefinedЗакупкаDtoFilter filter) => table.First(x => x.Item2.Тип == filter.Тип).Item1;
        /// <summary>
        /// Also uses First, so an unknown Guid throws rather than returning null.
        /// </summary>
        public static PredefinedЗакупкаDtoFilter GetFilter(Guid guid) => table.First(x => x.Item1 == guid).Item2;

        /// <summary>
        /// Each Guid must stay unique, or GetFilter returns only the earlier entry.
        /// </summary>
        private static readonly List<Tuple<Guid, PredefinedЗакупкаDtoFilter>> table = new List<Tuple<Guid, PredefinedЗакупкаDtoFilter>>(8)
        {
            Tuple.Create(new Guid("4A589C6B-57E7-4513-93D7-B98540822FCB"), PredefinedЗакупкаDtoFilter.Все),
            Tuple.Create(new Guid("A08D236C-E446-4001-A725-023D2C8D41B7"), PredefinedЗакупкаDtoFilter.ЗаключеныКонтракты),
            Tuple.Create(new Guid("80B15466-F7F0-426B-AF0B-85F3E2A0322D"), PredefinedЗакупкаDtoFilter.ЗапланированыКПроведению),
            Tuple.Create(new Guid("E683BE74-B84A-4292-849B-A8A973477452"), PredefinedЗакупкаDtoFilter.Проведены),
            Tuple.Create(new Guid("FB9FD5EB-609B-4584-9789-162C9AAF1D80"), PredefinedЗакупкаDtoFilter.НаИсполнении),
            Tuple.Create(new Guid("C6B64FCD-D163-4300-82B6-A9FDC10678D5"), PredefinedЗакупкаDtoFilter.ПрямыеДоговоры),
            Tuple.Create(new Guid("41F1D04A-8BDF-4931-B424-BD36EF5FD98E"), PredefinedЗакупкаDtoFilter.ПланированиеПо223),
            Tuple.Create(new Guid("41F1D04A-8BDF-4931-B424-BD36EF5FD98F"), PredefinedЗакупкаDtoFilter.ЗапросЦен)
        };
    }
}
