using System.Collections.Generic;
using Costs.Domain.Справочники;
using JetBrains.Annotations;

namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// Сервис доступа к базе поставщиков
    /// </summary>
	public interface ISuppliersSearchRemoteService
	{
		/// <summary>
		/// Поиск поставщика по идентификатору/адресу осонове поставщика в базе данных
		///  - выборка jсходит по ИНН/КПП, либо по адресу в базе по справачнику Федеральной Налоговой Системы.
		/// </summary>
		/// <param name="args">Параметры выборки</param>
		/// <returns>Найденный поставщик</returns>
		[CanBeNull]
		Поставщик Find(SuppliersSearchArgs args);

        /// <summary>
        /// Поиск КПП найденного ИП
        /// </summary>
        /// <param name="inn">Идентификатор поставщика по которому будет осуществлен поиск</param>
        IList<string> FindKpp(string inn);
    }
}
