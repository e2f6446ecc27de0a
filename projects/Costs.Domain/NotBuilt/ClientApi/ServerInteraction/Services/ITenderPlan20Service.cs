using System.Collections.Generic;
using System.Threading.Tasks;
using Costs.Domain;
using Costs.Domain.ПГ20;
using Costs.Domain.Закупки;


namespace Costs.ClientApi.ServerInteraction.Services
{
	/// <summary>
	/// Server side contract for schedules, both local ones and those published in ЕИС.
	/// </summary>
	public interface ITenderPlan20Service : IEntityService<ПланГрафикЗакупок>
	{
		/// <summary>
		/// Метод возвращает идентификатор годового плана.
		/// </summary>
		/// <param name="год">Год</param>
		/// <param name="заказчик">Заказчик</param>
		/// <returns>Идентификатор годового плана</returns>
		int? GetId(int год, Заказчик заказчик);

		/// <summary>
		/// Метод возвращает планы закупок
		/// </summary>
		/// <returns>Список dto планов закупок</returns>
		List<TenderPlanDTO> GetAllDTOs();

		/// <summary>
		/// Метод возвращает опубликованый в ЕИС план-график закупок
		/// </summary>
		/// <param name="pgRegNum">Реестровый номер плана-графика из ЕИС</param>
		/// <param name="год">Год</param>
		/// <param name="заказчик">Заказчик</param>
		/// <returns>ПГ из ЕИС</returns>
		Task<ПланГрафикЗакупок> GetEISTenderPlan(string pgRegNum, int год, Заказчик заказчик);

		/// <summary>
		/// Метод возвращает опубликованные в ЕИС планы-графикы с учётом версий
		/// </summary>
		/// <param name="год">Год</param>
		/// <param name="реестровыйНомерВСПЗ">Заказчик, по полю "Номер в списке планов заказчика" в ЕИС</param>
		/// <returns>ПГ из ЕИС</returns>
		List<ПланГрафикЗакупок> GetEISTenderPlans(int год, string реестровыйНомерВСПЗ);
		/// <summary>
		/// Overload that selects plans by the customer object instead of by year and list number.
		/// </summary>
		List<ПланГрафикЗакупок> GetEISTenderPlans(Заказчик заказчик);

		/// <summary>
		/// Метод возвращает доступные версии пг из ЕИС
		/// </summary>
		List<(string реестровыйНомерПГ, int версия)> GetEISTenderPlanVersions(int год, Заказчик заказчик);

		/// <summary>
		/// Метод возвращает версию пг из ЕИС
		/// </summary>
		int? GetEISTenderPlanVersion(string pgRegNum);

		/// <summary>
		/// ppgId, год, агрегаты по невключённым в план суммы для позиций
		/// </summary>
		[JetBrains.Annotations.NotNullAttribute]
		System.Collections.Generic.IList<ППГ20Dto> FindПозиции(ППГFilter filter);

		/// <summary>
		/// Same filter as FindПозиции, but for special positions; never returns null.
		/// </summary>
		[JetBrains.Annotations.NotNullAttribute]
		System.Collections.Generic.IList<ОЗПГ20Dto> FindОсобыеПозиции(ППГFilter filter);

		/// <summary>
		/// Both creators build a purchase document from the schedule position with the given id.
		/// </summary>
		Закупка СоздатьИзвещение(int idПпг);

		Закупка СоздатьКонтракт(int idПпг);

		/// <summary>
		/// Создание документа закупки по особой закупке: у ед. поставщика или малый объём
		/// </summary>
		Закупка СоздатьЗакупкуПоОсобойЗакупке(int id, bool izv);

		/// <summary>
		/// Used to number a new purchase after the existing ones that share the same ИКЗ.
		/// </summary>
		int НайтиМаксимальныйНомерЗакупкиВРамкахПпг(string икз);

		ПозицияПланаГрафикаЗакупок GetPpgByReestrNumber(string ppgReestrNumber);
	}
}
