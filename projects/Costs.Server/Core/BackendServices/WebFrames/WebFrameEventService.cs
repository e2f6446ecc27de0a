/*
 * Hands typed models from one request to a later one in the same session through an in-memory
 * cache private to the service. Each Add method stores a model under a key built from the session
 * id and the model's type name, with an absolute expiry 50 seconds ahead. The matching Fetch
 * method removes and returns that model, so a stored model can be read only once. A fetch after
 * expiry, after an earlier fetch, or with no prior add yields null.
 */
using System;
using Costs.ClientApi.Interfaces.WebViews;
using Costs.ClientApi.Interfaces.WebViews.NmckDrugs;
using Costs.Presentation.Controls.Models;

namespace Costs.Server.Core.BackendServices.WebFrames
{
    public class WebFrameEventService
    {
        private const int StoreModelTtlSeconds = 50;

        private readonly System.Runtime.Caching.MemoryCache _cacheNmck;

        public WebFrameEventService()
        {
            // Each service instance owns its own separately named cache, so entries are not shared
            // with other instances.
            _cacheNmck = new System.Runtime.Caching.MemoryCache(Ulid.NewUlid().ToString());
        }

        public NmckStoreModel FetchNmckStoreModel(string sessionId)
        {
            return Fetch<NmckStoreModel>(sessionId);
        }

        public NmckDrugsStoreModel FetchNmckLpStoreModel(string sessionId)
        {
            return Fetch<NmckDrugsStoreModel>(sessionId);
        }

        public NmckMedStoreModel FetchNmckMedStoreModel(string sessionId)
        {
            return Fetch<NmckMedStoreModel>(sessionId);
        }
        
        public NmckOrderStoreModel FetchOrderLogStoreModel(string sessionId)
        {
            return Fetch<NmckOrderStoreModel>(sessionId);
        }

        internal ОткрытьПоискДокументацииDto FetchОткрытьПоискДокументации(string sessionId)
        {
            return Fetch<ОткрытьПоискДокументацииDto>(sessionId);
        }

        internal ЗапроситьКпDto FetchЗапроситьКп(string sessionId)
        {
            return Fetch<ЗапроситьКпDto>(sessionId);
        }

        public void AddNmckStoreModel(string sessionId, NmckStoreModel storeModel)
        {
            Add(sessionId, storeModel);
        }

        public void AddNmckLpStoreModel(string sessionId, NmckDrugsStoreModel storeModel)
        {
            Add(sessionId, storeModel);
        }

        public void AddNmckMedStoreModel(string sessionId, NmckMedStoreModel storeModel)
        {
            Add(sessionId, storeModel);
        }

        public void AddОткрытьПоискДокументацииDto(string sessionId, ОткрытьПоискДокументацииDto dto)
        {
            Add(sessionId, dto);
        }

        public void AddЗапроситьКп(string sessionId, ЗапроситьКпDto dto)
        {
            Add(sessionId, dto);
        }

        public void AddOrderLogStoreModel(string sessionId, NmckOrderStoreModel storeModel)
        {
            Add(sessionId, storeModel);
        }

        private T Fetch<T>(string sessionId) where T: class
        {
            // Remove both reads and deletes the entry; the as cast gives null when nothing is
            // stored under the key.
            return _cacheNmck.Remove(GetModelKey<T>(sessionId)) as T;
        }

        private void Add<T>(string sessionId, T storeModel) where T : class
        {
            // MemoryCache.Add does not overwrite, so a second add for the same session and type,
            // before the first is fetched or expires, leaves the first model in place.
            _cacheNmck.Add(GetModelKey<T>(sessionId), storeModel, DateTimeOffset.Now.AddSeconds(StoreModelTtlSeconds));
        }

        private static string GetModelKey<T>(string sessionId)
        {
            // Uses the short type name; for example session "s1" with NmckStoreModel gives the key
            // "s1:NmckStoreModel".
            return $"{sessionId}:{typeof(T).Name}";
        }
    }
}
