/*
 * Holds the per-indicator working state of the SMP-223 form. SetAllDtos loads the purchase DTOs
 * keyed by ЗакупкаId. SetOriginalРасшифровка sets the computed id lists per indicator, and
 * Add/Exclude/SetManualSumm record user corrections on top of them. GetDetails combines original,
 * added and excluded ids, resolves them to DTOs and applies an optional custom filter. Only the
 * State object is exposed as JSON. The DTOs and custom filters are not part of it, so after
 * restoring state the DTOs must be set again for the ids to resolve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Tools.Core;
using Newtonsoft.Json;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.Forms.Отчеты.СМП223
{
    internal class Смп223FormDataManager
    {
        /// <summary>
        /// The getter serializes the whole State, including all four maps. The setter ignores null
        /// or empty input and populates the existing _state instead of replacing it, so State
        /// fields missing from the JSON keep their current values.
        /// </summary>
        public string InternalStateJson
        {
            get => JsonConvert.SerializeObject(_state, Formatting.None);
            set
            {
                if (!String.IsNullOrEmpty(value))
                    JsonConvert.PopulateObject(value, _state);
            }
        }

        /// <summary>
        /// The constructor puts an entry for every ПоказательОтчетаСМП223 value into each map, so
        /// the indexers used elsewhere find a key for any defined indicator.
        /// </summary>
        internal class State
        {
            /// <summary>
            /// Ids from the base computation. The added and excluded maps hold the user's
            /// corrections, and a null in manualSums means no manual sum is set.
            /// </summary>
            public Dictionary<ПоказательОтчетаСМП223, List<int>> originalDetailsПоПоказателям = new Dictionary<ПоказательОтчетаСМП223, List<int>>();
            public Dictionary<ПоказательОтчетаСМП223, List<int>> addedDetailsПоПоказателям = new Dictionary<ПоказательОтчетаСМП223, List<int>>();
            public Dictionary<ПоказательОтчетаСМП223, List<int>> excludedDetailsПоПоказателям = new Dictionary<ПоказательОтчетаСМП223, List<int>>();
            public Dictionary<ПоказательОтчетаСМП223, decimal?> manualSums = new Dictionary<ПоказательОтчетаСМП223, decimal?>();

            public State()
            {
                foreach (var показатель in GetПоказатели())
                {
                    originalDetailsПоПоказателям[показатель] = new List<int>();
                    addedDetailsПоПоказателям[показатель] = new List<int>();
                    excludedDetailsПоПоказателям[показатель] = new List<int>();
                    manualSums[показатель] = null;
                }
            }
        }

        private State _state = new State();
        /// <summary>
        /// Pre-filled with null for every indicator, so GetDetails can index it directly. Null
        /// means no extra filtering.
        /// </summary>
        private Dictionary<ПоказательОтчетаСМП223, ICustomFilterDetailsПоПоказателям> _customFilterDetailsПоПоказателям = new Dictionary<ПоказательОтчетаСМП223, ICustomFilterDetailsПоПоказателям>();
        private Dictionary<int, CustomОтчетСМП223ЗакупкаDto> _allDtos = new Dictionary<int, CustomОтчетСМП223ЗакупкаDto>();

        public Смп223FormDataManager()
        {
            foreach (var показатель in GetПоказатели())
                _customFilterDetailsПоПоказателям[показатель] = null;
        }

        /// <summary>
        /// Replaces the previous DTO set. With no filter, all DTOs are kept. A duplicate ЗакупкаId
        /// makes ToDictionary throw ArgumentException. Ids elsewhere that are not in this set later
        /// resolve to nothing.
        /// </summary>
        public void SetAllDtos(IEnumerable<CustomОтчетСМП223ЗакупкаDto> dtos, Func<CustomОтчетСМП223ЗакупкаDto, bool> includeFilter = null)
        {
            if (includeFilter == null)
                includeFilter = dto => true;
            _allDtos = dtos.Where(includeFilter).ToDictionary(x => x.ЗакупкаId);
        }

        /// <summary>
        /// Resets added, excluded and the manual sum for every indicator. Original lists stay as
        /// they are.
        /// </summary>
        public void ClearCorrections()
        {
            foreach (var показатель in GetПоказатели())
                ClearCorrections(показатель);
        }

        public void SetManualSumm(ПоказательОтчетаСМП223 показательОтчетаСМП, decimal? value)
        {
            _state.manualSums[показательОтчетаСМП] = value;
        }

        public decimal? GetManualSumm(ПоказательОтчетаСМП223 показательОтчетаСМП)
        {
            return _state.manualSums[показательОтчетаСМП];
        }

        public void ClearCorrections(ПоказательОтчетаСМП223 показательОтчетаСМП)
        {
            _state.addedDetailsПоПоказателям[показательОтчетаСМП].Clear();
            _state.excludedDetailsПоПоказателям[показательОтчетаСМП].Clear();
            _state.manualSums[показательОтчетаСМП] = null;
        }

        /// <summary>
        /// An indicator missing from the dictionary, or mapped to null, gets an empty original
        /// list.
        /// </summary>
        public void SetOriginalРасшифровка(Dictionary<ПоказательОтчетаСМП223, IList<int>> расшифровка)
        {
            foreach (var показатель in GetПоказатели())
            {
                _state.originalDetailsПоПоказателям[показатель].Clear();
                расшифровка.TryGetValue(показатель, out IList<int> значение);
                SetOriginalРасшифровка(показатель, значение ?? Enumerable.Empty<int>());
            }
        }

        public void SetOriginalРасшифровка(ПоказательОтчетаСМП223 показательОтчетаСМП, IEnumerable<int> расшифровка)
        {
            _state.originalDetailsПоПоказателям[показательОтчетаСМП].Clear();
            _state.originalDetailsПоПоказателям[показательОтчетаСМП].AddRange(расшифровка);
        }

        /// <summary>
        /// The result is original plus added minus excluded, and Except also removes duplicates.
        /// Example: original [1,2,3], added [4], excluded [2] gives ids [1,3,4]. These are mapped
        /// to the DTOs found in _allDtos, and then the custom filter, if any, can modify the list
        /// in place.
        /// </summary>
        public IList<CustomОтчетСМП223ЗакупкаDto> GetDetails(ПоказательОтчетаСМП223 показательОтчетаСМП)
        {
            var result = ToDtos(_state.originalDetailsПоПоказателям[показательОтчетаСМП]
                .Concat(_state.addedDetailsПоПоказателям[показательОтчетаСМП])
                .Except(_state.excludedDetailsПоПоказателям[показательОтчетаСМП]))
                .ToList();
            var customFilter = _customFilterDetailsПоПоказателям[показательОтчетаСМП];
            if (customFilter != null)
                customFilter.Filter(result);
            return result;
        }

        /// <summary>
        /// The DTOs in the result come from the same _allDtos instances, so Except can match them
        /// and returns every loaded DTO not shown for the indicator.
        /// </summary>
        public IEnumerable<CustomОтчетСМП223ЗакупкаDto> GetDetailsExcept(ПоказательОтчетаСМП223 показательОтчетаСМП)
        {
            return _allDtos.Values.Except(GetDetails(показательОтчетаСМП)).ToList();
        }

        public IList<CustomОтчетСМП223ЗакупкаDto> GetAddedDetails(ПоказательОтчетаСМП223 показательОтчетаСМП)
        {
            return ToDtos(_state.addedDetailsПоПоказателям[показательОтчетаСМП]);
        }

        public IList<CustomОтчетСМП223ЗакупкаDto> GetExcludedDetails(ПоказательОтчетаСМП223 показательОтчетаСМП)
        {
            return ToDtos(_state.excludedDetailsПоПоказателям[показательОтчетаСМП]);
        }

        /// <summary>
        /// Removes the id from added and keeps it at most once in excluded. This also hides ids
        /// that come only from the original list.
        /// </summary>
        public void Exclude(ПоказательОтчетаСМП223 показательОтчетаСМП, int закупкаId)
        {
            _state.addedDetailsПоПоказателям[показательОтчетаСМП].Remove(закупкаId);
            _state.excludedDetailsПоПоказателям[показательОтчетаСМП].Remove(закупкаId);
            _state.excludedDetailsПоПоказателям[показательОтчетаСМП].Add(закупкаId);
        }

        /// <summary>
        /// The reverse of Exclude: the id appears once in added and is removed from excluded. If
        /// the id is already in the original list, ToDtos's Distinct keeps it from appearing twice.
        /// </summary>
        public void Add(ПоказательОтчетаСМП223 показательОтчетаСМП, int закупкаId)
        {
            _state.addedDetailsПоПоказателям[показательОтчетаСМП].Remove(закупкаId);
            _state.addedDetailsПоПоказателям[показательОтчетаСМП].Add(закупкаId);
            _state.excludedDetailsПоПоказателям[показательОтчетаСМП].Remove(закупкаId);
        }

        public CustomОтчетСМП223ЗакупкаDto FindDetailItem(int id)
        {
            return GetDto(id);
        }

        public void SetCustomFilter(ПоказательОтчетаСМП223 показательОтчетаСМП223, ICustomFilterDetailsПоПоказателям customFilterDetailsПоПоказателям)
        {
            _customFilterDetailsПоПоказателям[показательОтчетаСМП223] = customFilterDetailsПоПоказателям;
        }

        private static IEnumerable<ПоказательОтчетаСМП223> GetПоказатели()
        {
            return EnumHelper<ПоказательОтчетаСМП223>.GetValues();
        }

        /// <summary>
        /// Distinct keeps the first occurrence's order. Ids with no loaded DTO are dropped rather
        /// than returned as null.
        /// </summary>
        private IList<CustomОтчетСМП223ЗакупкаDto> ToDtos(IEnumerable<int> ids)
        {
            return ids.Distinct().Select(x => GetDto(x)).Where(x => x != null).ToList();
        }

        /// <summary>
        /// Returns null when no DTO with this ЗакупкаId was loaded by SetAllDtos.
        /// </summary>
        private CustomОтчетСМП223ЗакупкаDto GetDto(int x)
        {
            CustomОтчетСМП223ЗакупкаDto result;
            if (_allDtos.TryGetValue(x, out result))
                return result;
            return null;
        }
    }
}
