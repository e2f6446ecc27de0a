/*
 * Serves a GET endpoint that builds savings analytics by expense limits for an optional year and
 * customer. Inside one unit of work and transaction it resolves the customer and loads
 * procurements, plan-schedules with payment plans, expense limits and a dictionary of articles
 * keyed by code. It then hands all of these to
 * АналитикаПоЛимитамCalculator.CreateАналитикаЭкономия, which looks articles up through a
 * delegate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Costs.Server.Core;
using Costs.Domain;
using Costs.Domain.Caculators.Аналитика.АналитикаПоЛимитам;
using Costs.Domain.Interfaces;
using Costs.ClientApi.Interfaces.АналитикаЭкономия;

namespace Costs.Server.Controllers
{
	using Mirivex.Domain;

	[RoutePrefix("api/LimitsAnalysis")]
	public class LimitsAnalysisController : CostsControllerBase
	{
		private readonly IUnitOfWorkFactory _uowFactory;
		private readonly EntityRepositoryWrapper<Заказчик> _заказчикService;
		private readonly IЗакупкаRepository _закупкаRepository;
		private readonly IЛимитРасходовRepository _лимитРасходовRepository;
		private readonly ITenderPlan20Repository _tenderPlan20Repository;
		private readonly IRepository<Статья> _статьяNHRepository;

		public LimitsAnalysisController(IUnitOfWorkFactory uowFactory,
			EntityRepositoryWrapper<Заказчик> заказчикService,
			IЗакупкаRepository закупкаRepository,
			IЛимитРасходовRepository лимитРасходовRepository,
			ITenderPlan20Repository tenderPlan20Repository,
			IRepository<Статья> статьяNHRepository)
		{
			_uowFactory = uowFactory;
			_заказчикService = заказчикService;
			_закупкаRepository = закупкаRepository;
			_лимитРасходовRepository = лимитРасходовRepository;
			_tenderPlan20Repository = tenderPlan20Repository;
			_статьяNHRepository = статьяNHRepository;
		}

		[HttpGet]
		[Route("GetAll")]
		public IList<АналитикаЭкономияRecordDto> GetAll(int? year = null, int? customerId = null)
		{
			// One filter object feeds both the plan-schedule and the limit repositories, so year
			// and customer are applied the same way to each; null values leave those criteria
			// unset.
			var p = new АналитикаГодЗаказчикFilter { CustomerId = customerId, Year = year };

			using (var uow = _uowFactory.Create())
			using (uow.BeginTransaction())
			{
				Заказчик заказчик = null;
				// A customer id that matches no record throws instead of quietly widening the
				// query to all customers. With no id, заказчик stays null and the procurement
				// filter gets a null customer.
				if (p.CustomerId.HasValue)
				{
					заказчик = _заказчикService.Get(uow, p.CustomerId.Value);
					if (
						заказчик
						== null)
					{
						throw new Exception(string.Format("Не удалось найти заказчика с ключом {0}", p.CustomerId));
					}
				}

				// Отменена = null leaves cancellation status unfiltered, so cancelled and active
				// procurements both reach the calculator.
				var контракты = _закупкаRepository.GetAll(uow, new ЗакупкаGetAllFilter { ГодАктивности = p.Year, ЗаказчикId = заказчик?.Id,
					Отменена = null });
				// Results are narrowed to items implementing IПланГрафик and materialised into a
				// list.
				var планыГрафики = (_tenderPlan20Repository.GetСПланамиОплатЗаУказанныйГод(p, uow)?.OfType<IПланГрафик>().ToList()).ToList();
				var лимиты = _лимитРасходовRepository.GetAll(uow, p);
				
				// ToDictionary throws if two articles share the same code.
				var статьяDic = _статьяNHRepository.GetAll(uow).ToDictionary(x => x.Код);

				return АналитикаПоЛимитамCalculator.CreateАналитикаЭкономия(лимиты, контракты, планыГрафики, p.Year, 
					(string x) => {
						if (!статьяDic.ContainsKey(x))
						{
							return null;
						}

						return статьяDic[x];
					});
			}
		}
	}
}
