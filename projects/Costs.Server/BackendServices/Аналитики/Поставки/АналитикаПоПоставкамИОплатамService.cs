using System.Collections.Generic;
using System.Threading.Tasks;
using Costs.DbConnectivity;
using Costs.Domain.Аналитики.ПоПоставкамИОплатам;
using Costs.Domain.Caculators.Аналитика.ПоПоставкамИОплатам;
using Costs.Server.Core.BackendServices.Аналитики.ПоПоставкамИОплатам;

#nullable enable
namespace Costs.Server.BackendServices.Аналитики.Поставки
{
	/// <summary><para>Сервис предоставляет услуги по запросу аналитики по поставкам и оплатам в базе данных.</para></summary>
	internal class АналитикаПоПоставкамИОплатамService : IАналитикаПоПоставкамИОплатамService
	{
		/// <summary>
		/// Built once per service from the connection string provider; every query goes through it.
		/// </summary>
		private DbQuerier _dbQuerier;

		/// <summary><para>Конструктор - создает новый экземпляр сервиса.</para></summary>
		/// <param name="costsConnectionStringProvider">Строка соединения к БД
		/// .</param>
		public АналитикаПоПоставкамИОплатамService(ICostsConnectionStringProvider costsConnectionStringProvider)
		{
			_dbQuerier = new DbQuerier(costsConnectionStringProvider);
		}

		/// <summary><para>Выполняет запрос аналитики по поставкам и оплатам для указанного заказчика и года.</para></summary>
		/// <param name="заказчикId">Идентификатор заказчика
		/// .</param>
		/// <param name="year">Год
		/// .</param>
		/// <returns>Выборка данных аналитики.</returns>
		public async Task<IReadOnlyCollection<АналитикаПоПоставкамИОплатамRow>> GetRowsAsync(int заказчикId, int year)
		{
			// Zero means no customer, so an empty result is returned without touching the
			// database.
			if (заказчикId == 0)
				//защита от запросов пустой аналитики по всем заказчикам.
				return new АналитикаПоПоставкамИОплатамRow[] { };
			var аналитика = new АналитикаПоПоставкамИОплатамData();
			// The object built on the line above is replaced by the query result.
			аналитика = await _dbQuerier.GetData(заказчикId, year); 
			ResultComposer сomposer = new ResultComposer();
			var list = сomposer.ComposeResult(аналитика);
			return list;
		}
	}
}
