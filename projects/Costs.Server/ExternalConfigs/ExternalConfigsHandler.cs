/*
 * Gives callers one entry point to two config sources: a remote service and the local cached
 * store. The constructor takes both as concrete classes but holds them through their interfaces.
 * Each method forwards to one side only and merges nothing, so syncing (for example, fetching a
 * remote config and passing it to AddLocalConfig) is left to the caller.
 */
using Costs.ClientApi.ExternalServices.Services;
using Mirivex.Domain;
using System.Collections.Generic;

namespace Costs.Server.ExternalConfigs
{
    public class ExternalConfigsHandler
    {
        private IExternalConfigsService remoteConfigsService;
        private IExternalConfigsUpdatableService localConfigsService;

        /// <summary>
        /// The concrete parameter types fix which implementations a container must supply, even
        /// though only interface members are used.
        /// </summary>
        public ExternalConfigsHandler(ExternalConfigsExternalService remoteConfigsService, ExternalCachedConfigsService localConfigsService)
        {
            this.remoteConfigsService = remoteConfigsService;
            this.localConfigsService = localConfigsService;
        }

        public ExternalConfig GetLocalConfig(ExternalConfigType type)
        {
            return localConfigsService.GetConfig(type);
        }

        public ExternalConfig GetRemoteConfig(ExternalConfigType type)
        {
            return remoteConfigsService.GetConfig(type);
        }

        public IEnumerable<ExternalConfigMetaInfo> GetLocalMetaInfos()
        {
            return localConfigsService.GetMetaInfos();
        }

        public IEnumerable<ExternalConfigMetaInfo> GetRemoteMetaInfos()
        {
            return remoteConfigsService.GetMetaInfos();
        }

        public void AddLocalConfig(ExternalConfig config)
        {
            localConfigsService.AddConfig(config);
        }
    }
}
