/*
 * Looks up КТРУ directory elements through IПоискКТРУService and keeps a per-instance dictionary
 * cache keyed by code. Single-code lookups check the cache first, call FindFullКтру on a miss and
 * store the result. GetListByCodes fetches only the codes that are not yet cached, then answers
 * from the cache. Search replaces the whole cache with its latest results, so entries from earlier
 * lookups are lost after any search. The async methods only wrap the synchronous results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Tools.Core.ReadonlyСправочники;
using Mirivex.Clr;
using Costs.Decree.Dictionary;

namespace Costs.Presentation
{
    public class КТРУСправочник : ISearchableСправочник, IПростойСправочник
    {
        private const int defaultLimit = 100;
        private readonly IПоискКТРУService _service;

        /// <summary>
        /// Shared by single lookups, bulk lookups and Search. It is not synchronized.
        /// </summary>
        private IDictionary<string, IЭлементСправочника> _lastQueryCache =
            new Dictionary<string, IЭлементСправочника>();

        public КТРУСправочник(IПоискКТРУService service)
        {
            _service = service;
        }

        /// <summary>
        /// Falls back to an ЭлементКлассификатора holding the code and null when the code is blank
        /// or the lookup fails, so the result is never null.
        /// </summary>
        public IЭлементСправочника GetЭлемент(string код) =>
            GetЭлементNullableSafe(код) ?? new ЭлементКлассификатора(код, null);

        public async Task<IЭлементСправочника> GetЭлементAsync(string код) =>
            await Task.FromResult(GetЭлемент(код));

        private IЭлементСправочника GetЭлементNullableSafe(string код)
        {
            if (string.IsNullOrWhiteSpace(код))
                return null;

            try
            {
                // A null that FindFullКтру returned earlier is also cached and returned here, so
                // that code is not queried again until Search replaces the cache.
                if (_lastQueryCache.ContainsKey(код))
                    return _lastQueryCache[код];

                var result = _service.FindFullКтру(код);

                _lastQueryCache.Add(код, result);

                return result;
            }
            catch
            {
                // Any exception from the service or the cache becomes null, which GetЭлемент then
                // replaces with a placeholder.
                return null;
            }
        }

        public bool IsChildOf(string targetCode, string possibleParentCode, bool raiseEx = false) =>
            GetИерархия(targetCode).Contains(possibleParentCode);

        public List<string> GetИерархия(string код) => new List<string>();

        public List<IЭлементСправочника> Search(string query, bool matchPhrase, bool? isTemplate) =>
            Search(query, matchPhrase, isTemplate, defaultLimit, 1);

        public IList<IЭлементСправочника> Search(string query, int limit) => Search(query, false, null, limit, 1);

        public List<string> GetChilds(string код) => _service
            .FindChildren(код, false)
            .Select(x => x.Код)
            .ToList();

        public IEnumerable<IЭлементСправочника> GetChildren(string код) => _service.FindChildren(код, false).ToList();

        public List<IЭлементСправочника> GetList() => new List<IЭлементСправочника>();
        public IEnumerable<IЭлементСправочника> GetAll() => GetList();

        /// <summary>
        /// This is true only when the lookup yields a КТРУ instance, so the fallback placeholder
        /// fails the test.
        /// </summary>
        public bool Contains(string код) => GetЭлемент(код) is КТРУ;

        public async Task<bool> ContainsAsync(string код) => await Task.FromResult(Contains(код));

        public List<IЭлементСправочника> GetListByCodes(IList<string> коды)
        {
            // The cache check runs when SetListToCache calls ToList, which happens before any
            // fetch adds entries.
            var track = коды.WithEnumerable().Distinct().Where(x => x != null && !_lastQueryCache.ContainsKey(x));
            SetListToCache(track);
            // Codes still absent from the cache are left out, such as those for which FindFullКтру
            // returned null.
            return GetElementsFromCache(коды).ToList();
        }

        private List<IЭлементСправочника> Search(string query,
                                                 bool matchPhrase,
                                                 bool? isTemplate,
                                                 int limit,
                                                 int page)
        {
            // Keeps one element per Код with the highest Версия. For example, hits for code A at
            // versions 1 and 3 reduce to the version-3 element.
            var response = _service.Search(query, matchPhrase, true, false, isTemplate, limit, page)
                                   .GroupBy(x => x.Код)
                                   .Select(x => x.MaxBy(xx => xx.Версия))
                                   .Cast<IЭлементСправочника>()
                                   .ToList();

            // ToDictionary cannot meet duplicate keys here because of the grouping above.
            _lastQueryCache = response.ToDictionary(x => x.Код);
            return response;
        }

        private IEnumerable<IЭлементСправочника> GetElementsFromCache(IEnumerable<string> коды) =>
            коды.WithEnumerable().Where(x => x.IsNotEmpty()).Where(x => _lastQueryCache.ContainsKey(x))
                .SelectWith(x => _lastQueryCache[x]);

        private void SetListToCache(IEnumerable<string> коды)
        {
            // Null results are skipped rather than cached, and the indexer overwrites existing
            // entries. Exceptions from FindFullКтру are not caught here.
            foreach (var x in коды.ToList().Select(к => _service.FindFullКтру(к)).Where(к => к != null))
                _lastQueryCache[x.Код] = x;
        }
    }
}
