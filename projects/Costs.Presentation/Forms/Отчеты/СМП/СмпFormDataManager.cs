/*
 * Holds the per-indicator working state of the SMP form as purchase ids: the original breakdown,
 * ids the user added, ids the user excluded, and an optional manual sum. Ids become DTOs only on
 * read, through the dictionary built by SetAllDtos, so ids with no matching DTO drop out silently.
 * The effective breakdown of an indicator is the originals plus additions minus exclusions.
 * GetDetailsExcept offers the rest of the known DTOs as candidates to add.
 */
using Mirivex.Clr.Standard;
using System;
using Costs.Tools.Core;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.Forms.Отчеты.СМП
{
    internal class СмпFormDataManager
    {
        private Dictionary<ПоказательОтчетаСМП, List<int>> _originalDetailsПоПоказателям = new Dictionary<ПоказательОтчетаСМП, List<int>>();
        private Dictionary<ПоказательОтчетаСМП, List<int>> _addedDetailsПоПоказателям = new Dictionary<ПоказательОтчетаСМП, List<int>>();
        private Dictionary<ПоказательОтчетаСМП, List<int>> _excludedDetailsПоПоказателям = new Dictionary<ПоказательОтчетаСМП, List<int>>();
        private Dictionary<ПоказательОтчетаСМП, decimal?> _manualSums = new Dictionary<ПоказательОтчетаСМП, decimal?>();
        private Dictionary<int, CustomОтчетСМПЗакупкаDto> _allDtos = new Dictionary<int, CustomОтчетСМПЗакупкаDto>();

        /// <summary>
        /// Every value returned by GetПоказатели gets empty lists and a null manual sum, so the
        /// indexers used elsewhere find a key for each of them.
        /// </summary>
        public СмпFormDataManager()
        {
            var values = GetПоказатели();
            foreach (var value in values)
            {
                _originalDetailsПоПоказателям[value] = new List<int>();
                _addedDetailsПоПоказателям[value] = new List<int>();
                _excludedDetailsПоПоказателям[value] = new List<int>();
                _manualSums[value] = null;
            }
        }

        public void SetAllDtos(IEnumerable<CustomОтчетСМПЗакупкаDto> dtos, Func<CustomОтчетСМПЗакупкаDto, bool> includeFilter = null)
        {
            if (includeFilter == null)
            {
                includeFilter = dto => true;
            }

            // Replaces the whole lookup, and ToDictionary throws if two DTOs share a ЗакупкаId.
            // Ids already stored are kept and resolved against the new set.
            _allDtos = dtos.Where(includeFilter).ToDictionary(x => x.ЗакупкаId);
        }

        /// <summary>
        /// Drops added, excluded and manual values for every indicator; original breakdowns stay.
        /// </summary>
        public void ClearCorrections()
        {
            foreach (var показательОтчетаСМП in GetПоказатели())
            {
                ClearCorrections(показательОтчетаСМП);
            }
        }

        public void SetManualSumm(ПоказательОтчетаСМП показательОтчетаСМП, decimal? value)
        {
            _manualSums[показательОтчетаСМП] = value;
        }

        public decimal? GetManualSumm(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            return _manualSums[показательОтчетаСМП];
        }

        public void ClearCorrections(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            _addedDetailsПоПоказателям[показательОтчетаСМП].Clear();
            _excludedDetailsПоПоказателям[показательОтчетаСМП].Clear();
            _manualSums[показательОтчетаСМП] = null;
        }

        public void SetOriginalРасшифровка(Dictionary<ПоказательОтчетаСМП, IList<int>> расшифровка)
        {
            foreach (var value in GetПоказатели())
            {
                _originalDetailsПоПоказателям[value].Clear();

                // An indicator missing from the input ends up with an empty original list.
                расшифровка.TryGetValue(value, out var list);
                SetOriginalРасшифровка(value, list ?? Enumerable.Empty<int>());
            }
        }

        public void SetOriginalРасшифровка(ПоказательОтчетаСМП показательОтчетаСМП, IEnumerable<int> расшифровка)
        {
            _originalDetailsПоПоказателям[показательОтчетаСМП].Clear();
            _originalDetailsПоПоказателям[показательОтчетаСМП].AddRange(расшифровка);
        }

        /// <summary>
        /// Example: originals [1, 2], added [3, 1] and excluded [2] give ids [1, 3]. Except also
        /// removes duplicates, and ToDtos then skips ids with no DTO.
        /// </summary>
        public IList<CustomОтчетСМПЗакупкаDto> GetDetails(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            return ToDtos(
                    _originalDetailsПоПоказателям[показательОтчетаСМП]
                        .Concat(_addedDetailsПоПоказателям[показательОтчетаСМП])
                        .Except(_excludedDetailsПоПоказателям[показательОтчетаСМП]));
        }
        /// <summary>
        /// Compares DTOs with their own equality; the items from GetDetails are the same instances
        /// held in _allDtos.
        /// </summary>
        public IEnumerable<CustomОтчетСМПЗакупкаDto> GetDetailsExcept(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            return _allDtos.Values
                .Except(GetDetails(показательОтчетаСМП))
                .ToList();
        }
        public IList<CustomОтчетСМПЗакупкаDto> GetAddedDetails(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            return ToDtos(_addedDetailsПоПоказателям[показательОтчетаСМП]);
        }
        public IList<CustomОтчетСМПЗакупкаDto> GetExcludedDetails(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            return ToDtos(_excludedDetailsПоПоказателям[показательОтчетаСМП]);
        }
        public void Exclude(ПоказательОтчетаСМП показательОтчетаСМП, int закупкаId)
        {
            // Removing the id from the added list undoes an earlier Add, and removing before
            // adding keeps the id listed once in the excluded list.
            _addedDetailsПоПоказателям[показательОтчетаСМП].Remove(закупкаId);

            _excludedDetailsПоПоказателям[показательОтчетаСМП].Remove(закупкаId);
            _excludedDetailsПоПоказателям[показательОтчетаСМП].Add(закупкаId);
        }

        public void Add(ПоказательОтчетаСМП показательОтчетаСМП, int закупкаId)
        {
            // Same remove-then-add pattern; taking the id out of the excluded list makes an
            // excluded original id visible again.
            _addedDetailsПоПоказателям[показательОтчетаСМП].Remove(закупкаId);
            _addedDetailsПоПоказателям[показательОтчетаСМП].Add(закупкаId);

            _excludedDetailsПоПоказателям[показательОтчетаСМП].Remove(закупкаId);
        }

        public CustomОтчетСМПЗакупкаDto FindDetailItem(int id)
        {
            return GetDto(id);
        }

        private static IEnumerable<ПоказательОтчетаСМП> GetПоказатели()
        {
            return EnumHelper<ПоказательОтчетаСМП>.GetValues();
        }

        /// <summary>
        /// Keeps first-seen order and drops repeated ids and ids absent from _allDtos.
        /// </summary>
        private IList<CustomОтчетСМПЗакупкаDto> ToDtos(IEnumerable<int> ids)
        {
            return ids
                .Distinct()
                .Select(x => GetDto(x))
                .
                Where(x => x != null)
                .ToList();
        }

        private CustomОтчетСМПЗакупкаDto GetDto(int x)
        {

            if (_allDtos.TryGetValue(x, out var dto))
            {
                return dto;
            }

            return null;
        }
    }
}
