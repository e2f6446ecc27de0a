using System.Collections.Generic;
using Costs.Licensing;

namespace Costs.ClientApi.Core.ServerInteraction.Services
{
    /// <summary>
    /// Учёт запущенных экземпляров клиента на сервере приложений (api/connections).
    /// </summary>
    public interface IConnectionsRemoteService
    {
        void Add(ЗапущенныйЭкзмеплярInfo info);

        void Remove(ЗапущенныйЭкзмеплярInfo info);

        IList<ЗапущенныйЭкзмеплярRecord> GetConnections();

        ЗапущенныйЭкзмеплярRecord GetServerInfo();
    }
}
