/*
 * Exposes the monthly 223-FZ report endpoints, each of which packs request values and delegates to
 * IЕжемесячныйОтчет223ФЗService. Section 2 is computed synchronously from customer, year and
 * month. Sections 3 and 4 are fetched asynchronously from posted parameters. For those two,
 * failures are logged and turned into an error result instead of propagating to the caller.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Costs.Server.Core;
using Costs.Domain;
using Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ;
using Mirivex.Domain;
using Mirivex.Clr;

namespace Costs.Server.Controllers
{
	[RoutePrefix("api/MonthReport223")]
	public class MonthReport223Controller : CostsControllerBase
	{
		private readonly IUnitOfWorkFactory _uowFactory;
		private readonly EntityRepositoryWrapper<Заказчик> _заказчикService;
		private readonly Costs.Domain.IЗакупкаRepository _закупкаRepository;
		private ILog logger;
		private IЕжемесячныйОтчет223ФЗService ежемесячныйОтчет223ФзService;

		public MonthReport223Controller(IUnitOfWorkFactory uowFactory, EntityRepositoryWrapper<Заказчик> заказчикService, Costs.Domain.IЗакупкаRepository закупкаRepository, 
			ILog logger, IЕжемесячныйОтчет223ФЗService ежемесячныйОтчет223ФзService)
		{
			_uowFactory = uowFactory;
			_заказчикService = заказчикService;
			_закупкаRepository = закупкаRepository;
			this.logger = logger;
			this.ежемесячныйОтчет223ФзService = ежемесячныйОтчет223ФзService;
		}

		[HttpGet]
		[Route("calculate")]
		public ЕжемесячныйОтчет223ФЗРаздел2 CalculateРаздел2(int customerId, int year, int month)
		{
			// All three values are non-nullable ints bound from the query. Unlike the POST
			// actions, exceptions from the service are not caught here and reach the caller.
			var p = new ЕжемесячныйОтчет223ФЗFilter
			{
				CustomerId = customerId,
				Month = month,
				Year = year
			};

			return ежемесячныйОтчет223ФзService.CalculateРаздел2(p);
		}

		[HttpPost]
		[Route("get-items")]
		public async Task<ЕжемесячныйОтчет223ФЗРаздел3Или4Result> GetItemsAsync(ЕжемесячныйОтчет223ФЗРаздел3Или4RequestParameters parameters)
		{
			// Exceptions thrown by the service or by the awaited task are caught here. The full
			// exception text goes to the log, while only the message reaches the client through
			// ЕжемесячныйОтчет223ФЗРаздел3Или4Result.Error.
			try
			{
				return await ежемесячныйОтчет223ФзService.GetРаздел3ItemsAsync(parameters);
			}
			catch (Exception e)
			{
				logger.Error("ежемесячныйОтчет223ФЗ error:", e.ToString());
				return ЕжемесячныйОтчет223ФЗРаздел3Или4Result.Error(e.Message);
			}
		}

		[HttpPost]
		[Route("get-items-cummulative")]
		public async Task<ЕжемесячныйОтчет223ФЗРаздел3Или4Result> GetItemsНакопительнымИтогомAsync(ЕжемесячныйОтчет223ФЗРаздел3Или4RequestParameters parameters)
		{
			// Same error handling as GetItemsAsync, but it calls the cumulative section-4 service
			// method.
			try
			{
				return await ежемесячныйОтчет223ФзService.GetРаздел4ItemsНакопительнымИтогомAsync(parameters);
			}
			catch (Exception e)
			{
				logger.Error("ежемесячныйОтчет223ФЗ error:", e.ToString());
				return ЕжемесячныйОтчет223ФЗРаздел3Или4Result.Error(e.Message);
			}
		}
	}
}
