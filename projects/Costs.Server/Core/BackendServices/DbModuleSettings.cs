using Costs.ClientApi.Interfaces;
using Costs.KeyValueLib;
using Costs.Infrastructure.Настройки;
using Mirivex.Domain;

namespace Costs.Server.Core.BackendServices
{
    /// <summary>
    /// База данных - это наш основной сервер. Естественно, что он сам не может получить свои настройки через сетевой протокол.
    /// Дело в том, что чтобы получить настройки через сетевой протокол, нужно произвести авторизацию, а для этого необходимо обратиться к серверу. 
    /// Все настройки хранятся прямо в базе данных.
    /// </summary>
    public class DbModuleSettings : DirectModuleSettings
    {
        /// <summary>
        /// Settings are read from and written to the database key-value storage directly, through
        /// the given unit-of-work factory.
        /// </summary>
        public DbModuleSettings(IUnitOfWorkFactory uowFactory)
            : base(new KeyValueDbStorage(uowFactory))
        {
        }
    }
}
