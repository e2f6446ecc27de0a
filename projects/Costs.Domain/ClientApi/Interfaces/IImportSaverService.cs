namespace Costs.ClientApi.Interfaces
{
	/// <summary>
	/// Импорт контрактов
	/// </summary>
	public interface IImportSaverService
    {
        /// <summary>
        /// Загрузка договоров из формата excel Минэка с сохранением в базе данных
        /// </summary>
        ЗагрузкаПрямыхДоговоровResult ImportПрямыеДоговорыИзФайла(System.Collections.Generic.IList<Costs.Domain.Закупки.Закупка> закупки);
	}
}
