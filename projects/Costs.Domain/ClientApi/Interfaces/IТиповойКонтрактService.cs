using Costs.Domain.ReadonlyСправочники;
using JetBrains.Annotations;
using System.Collections.Generic;

namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// Фасад доступа к аггрегату типового контракта на сервере
    /// </summary>
	[PublicAPI]
    public interface IТиповойКонтрактService
    {
		/// <summary>
		/// Получить типовые контракты
		/// </summary>
		[ItemNotNull]
        List<ТиповойКонтракт> GetStandardContracts();
	}
}
