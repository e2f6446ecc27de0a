/*
 * Serves a payments analysis filtered by year and customer. The GET action loads the customer when
 * an id is given and fetches the procurements active in the requested year. It also builds a
 * code-to-article lookup and passes both to the payments calculator, whose records are mapped to
 * DTOs. All reads share one unit of work and transaction, and both are disposed when the action
 * returns or throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Costs.Server.Core;
using Costs.Domain;
using Costs.Domain.Caculators.Аналитика;
using Costs.Domain.Caculators.Аналитика.АналитикаПоЛимитам;
using Costs.Server.Core.BackendServices.Аналитики;
using Costs.Server.Core.BackendServices.Аналитики.Оплаты;
using Costs.Domain.Caculators.Аналитика.АналитикаПоОплатам;
using Costs.Domain.Interfaces;
using АналитикаПоОплатамCalculator = Costs.Server.Core.BackendServices.Аналитики.Оплаты.АналитикаПоОплатамCalculator;

namespace Costs.Server.Controllers
{
	using Mirivex.Domain;

	[RoutePrefix("api/PaymentsAnalysis")]
	public class PaymentsAnalysisController : CostsControllerBase
	{
		private readonly IUnitOfWorkFactory _uowFactory;
		private readonly EntityRepositoryWrapper<Заказчик> _заказчикService;
		private readonly IЗакупкаRepository _закупкаRepository;
		private readonly IRepository<Статья> _статьяNHRepository;

		public PaymentsAnalysisController(IUnitOfWorkFactory uowFactory,
			EntityRepositoryWrapper<Заказчик> заказчикService,
			IЗакупкаRepository закупкаRepository,
			IRepository<Статья> статьяNHRepository)
		{
			_uowFactory = uowFactory;
			_заказчикService = заказчикService;
			_закупкаRepository = закупкаRepository;
			_статьяNHRepository = статьяNHRepository;
		}

		[HttpGet]
		[Route("GetAll")]
		public IList<АналитикаПоОплатамRecordDto> GetAll(int? year = null, int? customerId = null)
		{
			// Either parameter may be omitted. A missing year sends a null ГодАктивности to the
			// procurement filter, and a missing customer id sends a null ЗаказчикId.
			var p = new АналитикаГодЗаказчикFilter { CustomerId = customerId, Year = year};

			using (var uow = _uowFactory.Create())
			using (uow.BeginTransaction())
			{
				// Without a customer id this stays null, so the null-conditional below passes a
				// null ЗаказчикId.
				Заказчик заказчик = null;
				if (p.CustomerId.HasValue)
				{
					заказчик = _заказчикService.Get(uow, p.CustomerId.Value);
					if (
						заказчик
						== null)
					{
						// An unknown customer id stops the request rather than returning data for
						// everyone.
						throw new Exception(string.Format("Не удалось найти заказчика с ключом {0}", p.CustomerId));
					}
				}

				var контракты = _закупкаRepository.GetAll(uow,
					new ЗакупкаGetAllFilter {ГодАктивности = p.Year, ЗаказчикId = заказчик?.Id});

				
				// Throws if article codes repeat; unlike the limits analysis, the raw dictionary
				// is passed on.
				var статьяDic = _статьяNHRepository.GetAll(uow).ToDictionary(x => x.Код);

				try
				{
					// ToList runs the calculator's results inside the try, so an exception thrown
					// lazily during enumeration is still caught and rewrapped before the
					// transaction is disposed.
					return АналитикаПоОплатамCalculator.Extract(контракты, статьяDic)
					.Select(x => АналитикаПоОплатамRecordHelpers.ConvertToDto(x)).ToList();
				}
				catch (АналитикаПоОплатамCalculator.АналитикаПоОплатамException e)
				{
					// Rewraps the calculator's exception as a plain Exception, keeping only its
					// message; the type and stack trace are lost.
					throw new Exception(e.Message);
				}
				
			}
		}
	}
}
