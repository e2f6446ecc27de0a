/*
 * Wraps a direct external source of КТРУ data with a read-through cache held in an IКтруCache.
 * Each lookup asks the cache first and returns on a hit. On a miss it calls _directExternalService
 * and writes the result back, including a "known absent" marker for codes the service did not
 * find. Cache lookups return a tuple: the second value says whether the cache answered at all, so
 * a cached null can be told apart from a miss. Search and character-filter requests always go to
 * the external service; Search only uses its results to fill the record caches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.Interfaces;
using Costs.Server.Core.ExternalServices.Ктруs;
using JetBrains.Annotations;
using MoreLinq;
using Mirivex.Clr;
using Mirivex.Helpers;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Server.Core.BackendServices.Ктруs
{
    /// <summary>
    /// One instance serves three lookup interfaces, and all of them share the same cache and direct
    /// service.
    /// </summary>
    class КТРУCachingExternalService : IПоискКТРУService, IКтруLookupService, IКтруОкпдRelationService
    {
        private readonly IКТРУDirectExternalService _directExternalService;
        private readonly IКтруCache _ктруCache;
        private readonly ILog _log;

        public КТРУCachingExternalService(IКТРУDirectExternalService directExternalService, IКтруCache ктруCache, ILog log)
        {
            _directExternalService = directExternalService;
            _ктруCache = ктруCache;
            _log = log;
        }

        #region IПоискКТРУService interface

        public КТРУ FindFullКтру(string код)
        {
            // A null code returns null straight away; nothing is cached and the external service
            // is not called.
            if(код == null)
                return null;
                
            // Item2 is true both for a cached record and for a code cached as absent, in which
            // case Item1 is null.
            var res = _ктруCache.FindFull(код);
            var item = res.Item1;
            if (res.Item2)
            {
                _log.Debug("КТРУCachingExternalService.FindFullКтру: from cache {0} {1}", код, item != null);
                return item;
            }

            // Cache miss: only now is the external service queried, and its answer is written back
            // either way.
            item = _directExternalService.FindFullКтру(код);
            if (item == null)
            {
                _log.Debug("КТРУCachingExternalService.FindFullКтру: absent {0}", код);
                // The absence marker is keyed by the code alone, so for its one-hour life it also
                // answers wo-chars and NKMI lookups of the same code with (null, true).
                _ктруCache.CacheAbsence(код);
            }
            else
            {
                _log.Debug("КТРУCachingExternalService.FindFullКтру: to cache {0}", код);
                _ктруCache.CacheFull(item, код);
            }
                

            return item;
        }

        public КТРУ LookupКтруWoChars(string код)
        {
            // Codes that fail КТРУ.IsValidКтру never reach the cache or the external service.
            if (!КТРУ.IsValidКтру(код))
                return null;

            // FindWoChars also accepts a record from the full cache, so a code already loaded with
            // characteristics needs no extra call.
            var res = _ктруCache.FindWoChars(код);
            var item = res.Item1;
            if (res.Item2)
            {
                _log.Debug("КТРУCachingExternalService.LookupКтруWoChars: from cache {0} {1}", код, item != null);
                return item;
            }

            item = _directExternalService.LookupКтруWoChars(код);

            if (item == null)
            {
                _log.Debug("КТРУCachingExternalService.LookupКтруWoChars: absent {0}", код);
                _ктруCache.CacheAbsence(код);
            }
            else
            {
                _log.Debug("КТРУCachingExternalService.LookupКтруWoChars: to cache {0}", код);
                // Stored only in the wo-chars cache, so a later FindFullКтру for this code still
                // goes to the external service.
                _ктруCache.CacheWoChars(item, код);
            }

            return item;
        }

        public IList<КТРУ> FindChildren(string код, bool includeChars)
        {
            _log.Debug("КТРУCachingExternalService.FindChildren: {0} {1}", код, includeChars ? "with chars" : "no chars");
            // The parent code must resolve first, in the mode matching includeChars; this call
            // also caches the parent, and an unknown parent returns null rather than an empty
            // list.
            if ((includeChars ? FindFullКтру(код) : LookupКтруWoChars(код)) == null)
            {
                _log.Debug("КТРУCachingExternalService.FindChildren: {0} not found", код);
                return null;
            }

            // The children cache holds only child codes; RetrieveChildren turns them back into
            // records.
            var children = _ктруCache.FindChildren(код);
            if (children != null)
            {
                _log.Debug("КТРУCachingExternalService.FindChildren: {0} children from cache", код);
                return RetrieveChildren(includeChars, children);
            }

            // A null from the service is treated as no children, and that empty list is cached
            // too, so repeat calls return empty without an external call.
            var resFromExt = _directExternalService.FindChildren(код, includeChars) ?? Array.Empty <КТРУ>();
            _log.Debug("КТРУCachingExternalService.FindChildren: {0} cache children", код);
            // The code list and each child record are both cached, so a later children-cache hit
            // can resolve every child from the record caches.
            _ктруCache.CacheChildren(код, resFromExt.Select(x => x.Код).ToArray());
            foreach (var child in resFromExt)
            {
                if(includeChars)
                    _ктруCache.CacheFull(child, child.Код);
                else
                    _ктруCache.CacheWoChars(child, child.Код);

            }
            return resFromExt;
        }

        public IList<КТРУ> FindКТРУByОКПДExact(IEnumerable<string> окпдs)
        {
            _log.Debug("КТРУCachingExternalService.FindКТРУByОКПДExact");

            var notFound = new List<string>();
            var res = new List<КТРУ>();

            // Each ОКПД is looked up separately; any ОКПД with no cached list, null included,
            // joins the batch sent to the service.
            foreach (var окпд in окпдs)
            {
                var cached = _ктруCache.FindFullByOkpd2(окпд);
                if (cached == null)
                {
                    _log.Debug("КТРУCachingExternalService.FindКТРУByОКПДExact: {0} not in cache", окпд);
                    notFound.Add(окпд);
                }
                else
                {
                    _log.Debug("КТРУCachingExternalService.FindКТРУByОКПДExact: {0} in cache", окпд);
                    res.AddRange(cached);
                }
            }

            if (notFound.Count > 0)
            {
                // All misses go to the service in a single call rather than one call per ОКПД.
                var fromExt = _directExternalService.FindКТРУByОКПДExact(notFound);
                // Results are cached per ОКПД. An ОКПД that matched nothing gets no entry, so it
                // is sent to the service again on every call.
                foreach (var group in fromExt.GroupBy(x => x.КодОКПД))
                {
                    _log.Debug("КТРУCachingExternalService.FindКТРУByОКПДExact: {0} to cache", group.Key);
                    _ктруCache.CacheFullByOkpd2(group.Key, group.ToArray());
                }

                res.AddRange(fromExt);
            }

            // MoreLinq DistinctBy keeps the first record per code, so a cached record takes
            // precedence over the same code fetched externally.
            res = res.DistinctBy(x => x.Код).ToList();
            return res;
        }

        public IList<ХарактеристикаКТРУЭлементСправочника> GetCharacterFiltersForGetKtruExtRequest(ПоискХарактеристикArgs args)
        {
            // Passed straight through; these filters are never cached.
            return _directExternalService.GetCharacterFiltersForGetKtruExtRequest(args);
        }

        public string GetNkmiCode(string ktruCode)
        {
            if(string.IsNullOrEmpty(ktruCode))
                return null;

            var res = _ктруCache.FindNkmiCodeByKtru(ktruCode);
            var item = res.Item1;
            if (res.Item2)
            {
                _log.Debug("КТРУCachingExternalService.GetNkmiCode: from cache {0} nkmi:{1}", ktruCode, item);
                return item;
            }

            // A null NKMI code is cached as well, so later calls get (null, true) and skip the
            // service until the entry expires.
            item = _directExternalService.GetNkmiCode(ktruCode);

            _log.Debug("КТРУCachingExternalService.GetNkmiCode: to cache {0} nkmi:{1}", ktruCode, item);
            _ктруCache.CacheNkmiCodeByKtru(ktruCode, item);

            return item;
        }

        public async Task<IList<OkpdKtruRelation>> GetOkpdKtruRelationsAsync(IEnumerable<string> ktrus)
        {
            var notFound = new List<string>();
            var res = new List<OkpdKtruRelation>();

            _log.Debug("КТРУCachingExternalService.GetOkpdKtruRelations");

            // Misses are collected and fetched in one awaited batch below.
            foreach (var ktru in ktrus)
            {
                var cached = _ктруCache.FindOkpd2ByKtru(ktru);
                if (cached == null)
                    notFound.Add(ktru);
                else
                {
                    _log.Debug("КТРУCachingExternalService.GetOkpdKtruRelations: from cache {0}", cached.Ktru);
                    res.Add(cached);
                }
            }

            if (notFound.Count > 0)
            {
                var fromExt = await _directExternalService.GetOkpdKtruRelationsAsync(notFound);
                _log.Debug("КТРУCachingExternalService.GetOkpdKtruRelations: to cache {0}", string.Join(" ", fromExt.Select(x => x.Ktru)));
                // Every returned relation is cached under its Ktru code; requested codes the
                // service did not return are not cached and will be asked for again.
                _ктруCache.CacheOkpd2ByKtru(fromExt);
                res.AddRange(fromExt);
            }

            // Removes duplicate Ktru codes, keeping the first occurrence (the cached one comes
            // first).
            res = res.DistinctBy(x => x.Ktru).ToList();
            return res;
        }

        public IList<string> GetOkpdsLinkedWithKtruCodes()
        {
            // The whole ОКПД list is cached as a single value, so a hit returns it without any
            // per-code work.
            var res = _ктруCache.FindOkpdsLinkedWithKtruCodes();
            if (res != null)
            {
                _log.Debug("КТРУCachingExternalService.GetOkpdsLinkedWithKtruCodes: from cache {0}", res.Count);
                return res;
            }

            var fromExt = _directExternalService.GetOkpdsLinkedWithKtruCodes();
            _log.Debug("КТРУCachingExternalService.GetOkpdsLinkedWithKtruCodes: to cache {0}", fromExt.Count);
            _ктруCache.CacheOkpdsLinkedWithKtruCodes(fromExt);
            return fromExt;
        }

        public IList<КТРУ> Search([CanBeNull] string query, bool matchPhrase, bool includeChars, bool sortByCode, bool? isTemplate, int limit,
            int page)
        {
            // Search results are never read from the cache, since each query and page differ; they
            // only fill the record caches.
            var res = _directExternalService.Search(query, matchPhrase, includeChars, sortByCode, isTemplate, limit, page);
            if (res == null)
                return null;

            _log.Debug("КТРУCachingExternalService.Search: to cache {0}", res.Count);

            // Each result is stored under its own code in the cache that matches includeChars.
            foreach (var ktru in res)
            {
                if (includeChars)
                    _ктруCache.CacheFull(ktru, ktru.Код);
                else
                    _ктруCache.CacheWoChars(ktru, ktru.Код);
            }
            
            return res;
        }

        #endregion

        /// <summary>
        /// Resolves child codes through the caching lookups, so a child missing from the record
        /// caches costs one external call; codes that resolve to null are dropped.
        /// </summary>
        IList<КТРУ> RetrieveChildren(bool includeChars, IList<string> children)
        {
            // An empty child list returns a shared empty array with no lookups.
            if (children.Count == 0)
                return Array.Empty<КТРУ>();
            
            var res = new List<КТРУ>();
            foreach (var child in children)
            {
                var ktru = includeChars ? FindFullКтру(child) : LookupКтруWoChars(child);
                if(ktru != null)
                    res.Add(ktru);
            }
            return res;
        }
    }
}
