using System.Collections.Generic;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
	/// <summary>
	/// Сервис поиска поставщиков лекарственных препаратов
	/// </summary>
    public interface IПоискПоставщиковЛекарствService
    {
        /// <summary>
        /// Поиск поставщиков
        /// </summary>
        IList<SupplyRecordBase> Найти(ПоискПоставщиковBaseArgs args);
	}
}
