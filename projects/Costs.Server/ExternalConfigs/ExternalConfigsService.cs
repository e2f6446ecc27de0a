/*
 * Reads external configs by ExternalConfigType and lists their meta infos. The updatable variant
 * adds AddConfig on top of this read contract.
 */
using System.Collections.Generic;
using Mirivex.Domain;

namespace Costs.Server.ExternalConfigs
{
    public interface IExternalConfigsService
    {
        ExternalConfig GetConfig(ExternalConfigType metaInfo);
        IEnumerable<ExternalConfigMetaInfo> GetMetaInfos();
    }

    public interface IExternalConfigsUpdatableService: IExternalConfigsService
    {
        void AddConfig(ExternalConfig configs);
    }
}
