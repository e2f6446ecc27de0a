// Stands in for NHibernate.Caches.RtMemoryCache: an NHibernate second-level cache provider whose regions live
// in a System.Runtime.Caching.MemoryCache, with the expiration the settings give ("cache.default_expiration"
// in seconds, "cache.use_sliding_expiration").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Caching;
using NHibernate.Cache;

namespace NHibernate.Caches.RtMemoryCache
{
    public class RtMemoryCacheProvider : ICacheProvider
    {
        public ICache BuildCache(string regionName, IDictionary<string, string> properties)
        {
            return new RtMemoryCache(regionName, properties);
        }

        public long NextTimestamp() => Timestamper.Next();

        public void Start(IDictionary<string, string> properties)
        {
        }

        public void Stop()
        {
        }
    }

    /// <summary>One cache region. Clearing it drops every entry of the region at once.</summary>
    public class RtMemoryCache : CacheBase
    {
        /// <summary>
        /// The library keeps its regions in MemoryCache.Default; this stub uses a MemoryCache of
        /// its own, so nothing put here can be seen through MemoryCache.Default.
        /// </summary>
        private static readonly MemoryCache Store = new MemoryCache("NHibernate.Caches.RtMemoryCache");
        private static readonly TimeSpan DefaultExpiration = TimeSpan.FromSeconds(300);

        private readonly string _region;
        private readonly string _rootKey;
        private readonly TimeSpan _expiration;
        private readonly bool _sliding;

        public RtMemoryCache() : this("nhibernate", null)
        {
        }

        public RtMemoryCache(string regionName, IDictionary<string, string> properties)
        {
            _region = regionName ?? "nhibernate";
            _rootKey = "NH-root:" + _region;
            _expiration = ReadExpiration(properties);
            _sliding = ReadBool(properties, "sliding") ?? ReadBool(properties, "cache.use_sliding_expiration") ?? false;
        }

        public override string RegionName => _region;

        /// <summary>Lock time-out: one minute, in timestamp units.</summary>
        public override int Timeout => Timestamper.OneMs * 60000;

        public TimeSpan Expiration => _expiration;

        public bool UseSlidingExpiration => _sliding;

        private static TimeSpan ReadExpiration(IDictionary<string, string> properties)
        {
            string text = null;
            if (properties != null && !properties.TryGetValue("expiration", out text))
                properties.TryGetValue("cache.default_expiration", out text);
            if (string.IsNullOrWhiteSpace(text))
                return DefaultExpiration;
            if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var seconds) || seconds < 0)
                throw new ArgumentException("Cache expiration is not a number of seconds: " + text);
            return TimeSpan.FromSeconds(seconds);
        }

        private static bool? ReadBool(IDictionary<string, string> properties, string name)
        {
            if (properties == null || !properties.TryGetValue(name, out var text) || string.IsNullOrWhiteSpace(text))
                return null;
            return bool.Parse(text);
        }

        /// <summary>
        /// The library's own key also carries a fixed prefix and the key's hash code. Here it is
        /// only the region, "@" and the key's text, so two keys with equal text share one slot, and
        /// Get, which compares the stored key, gives null for whichever was not stored last.
        /// </summary>
        private string StoreKey(object key) => _region + "@" + key;

        /// <summary>Null when the key is absent or expired.</summary>
        public override object Get(object key)
        {
            if (key == null)
                return null;
            return Store.Get(StoreKey(key)) is Entry entry && Equals(entry.Key, key) ? entry.Value : null;
        }

        public override void Put(object key, object value)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));
            if (value == null) throw new ArgumentNullException(nameof(value));

            EnsureRoot();
            var policy = new CacheItemPolicy();
            if (_sliding)
                policy.SlidingExpiration = _expiration;
            else
                policy.AbsoluteExpiration = DateTimeOffset.UtcNow + _expiration;
            policy.ChangeMonitors.Add(Store.CreateCacheEntryChangeMonitor(new[] { _rootKey }));
            Store.Set(StoreKey(key), new Entry(key, value), policy);
        }

        public override void Remove(object key)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));
            Store.Remove(StoreKey(key));
        }

        public override void Clear()
        {
            // Every entry depends on the region's root entry, so removing it evicts them all.
            Store.Remove(_rootKey);
        }

        public override void Destroy()
        {
            Clear();
        }

        /// <summary>In-process cache: NHibernate's own lock entries are enough, nothing is locked here.</summary>
        public override object Lock(object key) => null;

        public override void Unlock(object key, object lockValue)
        {
        }

        public override long NextTimestamp() => Timestamper.Next();

        private void EnsureRoot()
        {
            Store.Add(_rootKey, _rootKey, new CacheItemPolicy { Priority = CacheItemPriority.NotRemovable });
        }

        [Serializable]
        private sealed class Entry
        {
            internal readonly object Key;
            internal readonly object Value;

            internal Entry(object key, object value)
            {
                Key = key;
                Value = value;
            }
        }
    }
}
