/*
 * Keeps eight in-process MemoryCache stores for КТРУ records, child-code lists, ОКПД/КТРУ
 * relations, NKMI codes, the linked ОКПД list and "known absent" markers, each with an absolute
 * expiry. Values go in wrapped in Entry<T>, which keeps the insertion time; the linked-ОКПД list
 * and the absence markers are stored unwrapped. Only the relation store (_cacheOkpd2ByKtru) is
 * persisted. StartPersisterTask restores it once from IKtruCacheServerVarsService, then saves it
 * as JSON every hour until Dispose cancels the token. A Murmur hash of the last saved or restored
 * JSON suppresses writes when nothing changed, and _cacheLock keeps the batch insert and the
 * snapshot from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Threading;
using System.Threading.Tasks;
using Costs.NetUtils;
using Costs.Server.BackendServices;
using Newtonsoft.Json;
using Mirivex.Clr;
using Costs.ClientApi.Interfaces;
using Costs.Domain.Services.Interfaces;

namespace Costs.Server.Core.BackendServices.Ктруs
{
    class КтруCache : IКтруCache, IDisposable
    {
        /// <summary>
        /// Stores are keyed by КТРУ code, except _cacheFullByOkpd2, which is keyed by ОКПД.
        /// </summary>
        private readonly MemoryCache _cacheFull;
        private readonly MemoryCache _cacheWoChars;
        private readonly MemoryCache _cacheOkpd2ByKtru;

        private readonly MemoryCache _cacheChildren;
        private readonly MemoryCache _cacheFullByOkpd2;
        private readonly MemoryCache _cacheNkmiCodeByKtru;
        private readonly MemoryCache _cacheOkpdsLinkedWithKtruCodes;
        /// <summary>
        /// Holds a marker per code with no value of its own; FindEntry checks it for every store it
        /// reads.
        /// </summary>
        private readonly MemoryCache _cacheAbsence;

        private readonly IKtruCacheServerVarsService _ktruCacheServerVarsService;
        private readonly ILog _log;
        private readonly CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Hash of the JSON last written or restored; null forces the next SaveCache to write.
        /// </summary>
        private string _savedHash;

        /// <summary>
        /// Entries expire at a fixed time after insertion, e.g. a record cached at 08:00 UTC is
        /// gone after 20:00 UTC, however often it is read.
        /// </summary>
        private readonly TimeSpan FullKtruLifeSpan = TimeSpan.FromHours(12);
        private readonly TimeSpan WoCharsKtruLifeSpan = TimeSpan.FromHours(12);
        private readonly TimeSpan ChildrenLifeSpan = TimeSpan.FromHours(12);
        private readonly TimeSpan FullByOkpd2LifeSpan = TimeSpan.FromHours(12);
        private readonly TimeSpan NkmiCodeByKtruLifeSpan = TimeSpan.FromHours(12);
        private readonly TimeSpan OkpdsLinkedWithKtruCodesLifeSpan = TimeSpan.FromHours(12);
        /// <summary>
        /// Negative answers live only one hour, so a code that later appears externally is picked
        /// up within an hour.
        /// </summary>
        private readonly TimeSpan AbsenceLifeSpan = TimeSpan.FromHours(1);

        /// <summary>
        /// The relation store, the only persisted one, uses this seven-day span both at insert and
        /// when filtering restored entries.
        /// </summary>
        private readonly TimeSpan Okpd2ByKtruLifeSpan = TimeSpan.FromDays(7);

        public КтруCache(IKtruCacheServerVarsService ktruCacheServerVarsService, ILog log)
        {
            _ktruCacheServerVarsService = ktruCacheServerVarsService;
            _log = log;
            _cacheFull = new MemoryCache("cacheFull", new System.Collections.Specialized.NameValueCollection(), true);
            _cacheWoChars = new MemoryCache("cacheWoChars", new System.Collections.Specialized.NameValueCollection(), true);
            _cacheOkpd2ByKtru = new MemoryCache("cacheOkpd2ByKtru", new System.Collections.Specialized.NameValueCollection(), true);
            _cacheChildren = new MemoryCache("cacheChildren", new System.Collections.Specialized.NameValueCollection(), true);
            _cacheFullByOkpd2 = new MemoryCache("cacheFullByOkpd2", new System.Collections.Specialized.NameValueCollection(), true);
            _cacheNkmiCodeByKtru = new MemoryCache("cacheNkmiCodeByKtru", new System.Collections.Specialized.NameValueCollection(), true);
            _cacheOkpdsLinkedWithKtruCodes = new MemoryCache("cacheOkpdsLinkedWithKtruCodes", new System.Collections.Specialized.NameValueCollection(), true);
            _cacheAbsence = new MemoryCache("cacheOkpdsLinkedWithKtruCodes", new System.Collections.Specialized.NameValueCollection(), true);

            _cancellationTokenSource = new CancellationTokenSource();
        }

        public void StartPersisterTask()
        {
            // Runs in the background; the caller does not wait for the restore or any save.
            Task.Run(() => StartPersister());
        }

        public void Dispose()
        {
            // The persister loop sees the cancellation only after its current one-hour sleep ends.
            _cancellationTokenSource.Cancel();
            _cancellationTokenSource.Dispose();
        }

        #region Persistance

        /// <summary>
        /// Serializes the batch insert in CacheOkpd2ByKtru against the snapshot taken in
        /// SerializeCache.
        /// </summary>
        private readonly object _cacheLock = new object();

        private void StartPersister()
        {
            // The restore runs before the first save, so restored relations are part of the first
            // snapshot.
            RestoreCache();

            while (!_cancellationTokenSource.IsCancellationRequested)
            {
                SaveCache();
                Thread.Sleep(TimeSpan.FromHours(1));
            }
        }

        internal void SaveCache()
        {
            var persister = new CachePersister(this);
            var data = persister.SerializeCache();
            var dataHash = CostsJsonSerializer.GetMurmurHashString(data);
            // The new JSON is hashed and compared with the last saved or restored data; identical
            // content is not written again.
            if (dataHash == _savedHash)
                return;

            _ktruCacheServerVarsService.SetData(data);
            _savedHash = dataHash;
            _log.Debug("КТРУCache: saved");
        }

        internal void RestoreCache()
        {
            try
            {
                var data = _ktruCacheServerVarsService.GetData();
                // With no stored data the hash is cleared, so the first save always writes.
                if (data == null)
                {
                    _savedHash = null;
                    _log.Debug("КТРУCache not restored");
                    return;
                }
                var persister = new CachePersister(this);
                persister.Load(data);
                _savedHash = CostsJsonSerializer.GetMurmurHashString(data);
                _log.Debug("КТРУCache restored");
            }
            catch (Exception ex)
            {
                // Any failure while reading or parsing leaves the cache as it is and clears the
                // hash, so the next save overwrites the stored data.
                _savedHash = null;
                _log.Debug("КТРУCache not restored {0}", ex);
            }
        }

        private class CachePersister
        {
            private readonly КтруCache _cache;

            public CachePersister(КтруCache cache)
            {
                _cache = cache;
            }

            internal void Load(string data)
            {
                // десериализация

                var patched = JsonConvert.DeserializeObject<CacheData>(data);
                // A null document, a missing array or an empty array restores nothing.
                if (patched == null || patched.RelEntries == null || patched.RelEntries.Length == 0)
                    return;

                // Entries must still have more than ten minutes to live, e.g. one inserted 6 days
                // 23 h 55 min ago expires in 5 minutes and is skipped.
                var expirationThreshold = DateTimeOffset.Now.AddMinutes(10);

                foreach (var item in patched.RelEntries)
                {
                    // Re-inserted with the original InsertUTC, so the restored entry keeps its
                    // absolute expiry instead of getting another seven days.
                    if (item.InsertUTC + _cache.Okpd2ByKtruLifeSpan > expirationThreshold)
                        _cache.CacheOkpd2ByKtruAt(item.Item, item.InsertUTC);
                }
            }
            

            internal string SerializeCache()
            {
                var savedData = new CacheData();

                lock (_cache._cacheLock)
                {
                    // Enumerating a MemoryCache yields key/value pairs; each value is the Entry
                    // wrapper, so InsertUTC goes into the JSON with the relation.
                    savedData.RelEntries = _cache._cacheOkpd2ByKtru.Select(x => (Entry<OkpdKtruRelation>)x.Value).ToArray();
                }

                return JsonConvert.SerializeObject(savedData);

            }

            private class CacheData
            {
                public Entry<OkpdKtruRelation>[] RelEntries { get; set; }
            }
        }

        /// <summary>
        /// Public fields so Json.NET writes and reads both Item and the insertion time.
        /// </summary>
        private class Entry<T> where T : class
        {
            public T Item;
            public DateTimeOffset InsertUTC;
        }

        #endregion
        #region caching

        void CacheEntry<T>(MemoryCache cache, string key, T item, TimeSpan lifeSpan) where T : class
        {
            // Expiry is insertion time plus lifeSpan, stored as an absolute expiration.
            var insertUTC = DateTimeOffset.UtcNow;
            CacheEntry(cache, key, item, insertUTC + lifeSpan, insertUTC);
        }

        void CacheEntry<T>(MemoryCache cache, string key, T item, DateTimeOffset expiration, DateTimeOffset insertUTC) where T : class
        {
            // Set replaces any existing entry under the key, and the entry's expiry restarts from
            // this insert.
            cache.Set(key, new Entry<T> { Item = item, InsertUTC = insertUTC }, expiration);
        }

        void CacheOkpd2ByKtruAt(OkpdKtruRelation item, DateTimeOffset insertUTC)
        {
            // Used only by Load, to re-insert a relation with its saved timestamp.
            CacheEntry(_cacheOkpd2ByKtru, item.Ktru, item, insertUTC + Okpd2ByKtruLifeSpan, insertUTC);
        }

        (T, bool) FindEntry<T>(string key, MemoryCache cache) where T : class
        {
            // Returns (item, true) on a hit, (null, true) when the key is marked absent, and
            // (null, false) when unknown; a null or empty key always counts as unknown.
            if(string.IsNullOrEmpty(key))
                return (null, false);
            

            var entry = (Entry<T>) cache.Get(key);
            if (entry == null)
            {
                // Absence is checked only after the store misses, so a real entry wins over a
                // marker for the same key.
                if (IsAbsent(key))
                    return (null, true);
                return (null, false);

            }
                
            return (entry.Item, true);
        }

        bool IsAbsent(string key) => _cacheAbsence.Get(key) != null;

        T FindEntryNullable<T>(string key, MemoryCache cache) where T : class
        {
            // Unlike FindEntry it ignores absence markers, and a stored null looks the same as a
            // miss.
            if (string.IsNullOrEmpty(key))
                return null;

            var entry = (Entry<T>)cache.Get(key);
            return entry?.Item;
        }
        #endregion

        #region IКтруCache

        public (Domain.ReadonlyСправочники.КТРУ, bool) FindFull(string код) => FindEntry<Domain.ReadonlyСправочники.КТРУ>(код, _cacheFull);

        public void CacheFull(Domain.ReadonlyСправочники.КТРУ ktru, string код) => CacheEntry(_cacheFull, код, ktru, FullKtruLifeSpan);

        public (Domain.ReadonlyСправочники.КТРУ, bool) FindWoChars(string код)
        {
            // A wo-chars hit, or an absence marker, ends the lookup here; otherwise a record from
            // the full store is accepted too.
            var res = FindEntry<Domain.ReadonlyСправочники.КТРУ>(код, _cacheWoChars);
            if(res.Item2)
                return res;
            res = FindEntry<Domain.ReadonlyСправочники.КТРУ>(код, _cacheFull);
            return res;
        }
            

        public void CacheWoChars(Domain.ReadonlyСправочники.КТРУ ktru, string код) => CacheEntry(_cacheWoChars, код, ktru, WoCharsKtruLifeSpan);

        public OkpdKtruRelation FindOkpd2ByKtru(string ktru) => FindEntryNullable<OkpdKtruRelation>(ktru, _cacheOkpd2ByKtru);

        public void CacheOkpd2ByKtru(IList<OkpdKtruRelation> rels)
        {
            lock (_cacheLock)
            {
                foreach (var rel in rels)
                    CacheEntry(_cacheOkpd2ByKtru, rel.Ktru, rel, Okpd2ByKtruLifeSpan);
            }
        }

        public IList<string> FindChildren(string код) => FindEntryNullable<IList<string>>(код, _cacheChildren);

        /// <summary>
        /// Stores a List copy, so later changes to the caller's collection do not reach the cache.
        /// </summary>
        public void CacheChildren(string код, IList<string> children) => CacheEntry<IList<string>>(_cacheChildren, код, children.ToList(), ChildrenLifeSpan);

        public IList<Domain.ReadonlyСправочники.КТРУ> FindFullByOkpd2(string окпд) => FindEntryNullable<IList<Domain.ReadonlyСправочники.КТРУ>>(окпд, _cacheFullByOkpd2);

        public void CacheFullByOkpd2(string окпд, IList<Domain.ReadonlyСправочники.КТРУ> ktrus) => CacheEntry(_cacheFullByOkpd2, окпд, ktrus, FullByOkpd2LifeSpan);

        public (string, bool) FindNkmiCodeByKtru(string ktruCode) => FindEntry<string>(ktruCode, _cacheNkmiCodeByKtru);

        public void CacheNkmiCodeByKtru(string ktruCode, string nkmi) => CacheEntry(_cacheNkmiCodeByKtru, ktruCode, nkmi, NkmiCodeByKtruLifeSpan);

        /// <summary>
        /// The whole list lives under the single key "0" without an Entry wrapper; null means not
        /// cached or expired.
        /// </summary>
        public IList<string> FindOkpdsLinkedWithKtruCodes() => (IList<string>)_cacheOkpdsLinkedWithKtruCodes.Get("0");

        public void CacheOkpdsLinkedWithKtruCodes(IList<string> okpds) => _cacheOkpdsLinkedWithKtruCodes.Set("0", okpds, DateTimeOffset.UtcNow.Add(OkpdsLinkedWithKtruCodesLifeSpan));

        /// <summary>
        /// The stored value only has to be non-null, since IsAbsent just checks that Get returns
        /// something.
        /// </summary>
        public void CacheAbsence(string код) => _cacheAbsence.Set(код, '1', DateTimeOffset.Now.Add(AbsenceLifeSpan));

        #endregion
    }
}
