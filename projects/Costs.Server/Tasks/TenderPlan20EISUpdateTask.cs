/*
 * Fills in missing registry numbers in stored plan-schedules from the copies held in EIS.
 * UpdateAll loads the customers that have a non-empty registry number. For each customer and each
 * year in the inclusive range it fetches the plan from the external service. It then copies the
 * plan-level number and position numbers, matched by Икз, into the plan in the database. Each
 * customer-year uses its own unit of work and transaction and commits only when something changed;
 * a failure for one year is logged and the loop moves on to the next.
 */
using System;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ПГ20;
using Costs.Server.ExternalServices;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Tasks
{
	public class TenderPlan20EISUpdateTask
	{
		private readonly IUnitOfWorkFactory unitOfWorkFactory;
		private readonly IЗаказчикRepository _заказчикRepository;
		private readonly ITenderPlan20Repository tenderPlan20Repository;
		private readonly IЗагрузкаПланаГрафикаЗакупокExternalService tenderPlan20Service;
		private readonly ILog log;

		public TenderPlan20EISUpdateTask(
			IUnitOfWorkFactory unitOfWorkFactory,
			ITenderPlan20Repository tenderPlan20Repository,
			IЗагрузкаПланаГрафикаЗакупокExternalService tenderPlan20Service,
			ILog log, 
			IЗаказчикRepository заказчикRepository)
		{
			this.unitOfWorkFactory = unitOfWorkFactory;
			this.tenderPlan20Repository = tenderPlan20Repository;
			this.tenderPlan20Service = tenderPlan20Service;
			// A null log is replaced by DummyLogger, so the methods below never check log for
			// null.
			this.log = log ?? new DummyLogger();
			_заказчикRepository = заказчикRepository;
		}

		public void UpdateAll(int fromYear, int toYear)
		{
			System.Collections.Generic.List<Заказчик> заказчикList;
			// The customer list is built with ToList inside this unit of work, so it is complete
			// before the unit is disposed; each update then opens its own unit.
			using (IUnitOfWork unitOfWork = this.unitOfWorkFactory.Create())
			{
				var list = _заказчикRepository.GetAll(unitOfWork);
				заказчикList = list.Where(x => x.РеестровыйНомерВСПЗ.IsNotEmpty()).ToList();
			}
			foreach (Заказчик заказчик in заказчикList)
				UpdateЗаказчик(заказчик, fromYear, toYear);
		}

		private void UpdateЗаказчик(Заказчик заказчик, int fromYear, int toYear)
		{
			// Both bounds are included: fromYear 2020 and toYear 2022 gives three calls, and
			// fromYear greater than toYear gives none.
			for (int index = fromYear; index <= toYear; ++index)
				UpdateByЗаказчикYear(заказчик, index);
		}

		private void UpdateByЗаказчикYear(Заказчик заказчик, int year)
		{
			// The catch wraps both the fetch and the database update, so an error for one year
			// doesn't stop the remaining years or customers.
			try
			{
				var tenderPlan20 = this.tenderPlan20Service.GetTenderPlan20(new ЗагрузкаПланаГрафикаЗакупокArgs()
				{
					OrganizationId = заказчик.РеестровыйНомерВСПЗ,
					TenderPlanYear = year
				});
				// A null plan from the service leaves the database untouched.
				if (tenderPlan20 != null)
				{
					UpdateРеестровыеНомера(tenderPlan20, заказчик, year);
				}
			}
			catch (Exception ex)
			{
				log.Error("Ошибка при получении ПГ на {0} для заказчика: {1}\r\n\r\n{2}", year, заказчик, ex);
			}
		}

		private void UpdateРеестровыеНомера(ПланГрафикЗакупок пгЕис, Заказчик заказчик, int year)
		{
			using (IUnitOfWork unitOfWork = this.unitOfWorkFactory.Create())
			{
				using (var transaction = unitOfWork.BeginTransaction())
				{
					// If there is no stored plan for this year and customer, nothing is written.
					ПланГрафикЗакупок пгDb = this.tenderPlan20Repository.Get(year, заказчик.Id, unitOfWork);
					if (пгDb != null)
					{
						bool modified = UpdateРеестровыеНомера(пгDb, пгЕис);
						if (пгЕис.РеестровыйНомер != пгDb.РеестровыйНомер)
						{
							пгDb.РеестровыйНомер = пгЕис.РеестровыйНомер;
							log.Info("Обновление реестрового номера ПГ: {0}", пгDb.РеестровыйНомер);
							modified = true;
						}
						// Commit runs only when positions or the plan number changed; otherwise
						// the transaction is disposed without a commit.
						if (modified)
						{
							unitOfWork.Update((object)пгDb);
							transaction.Commit();
							log.Debug("Данные записаны в базу");
						}
					}
				}
			}
		}

		private bool UpdateРеестровыеНомера(ПланГрафикЗакупок пгDb, ПланГрафикЗакупок пгЕис)
		{
			log.Info("Обновляем реестровые номера для плана-графика id={0}", ((EntityImpl)пгDb).Id);
			bool changed = false;
			// The call comes before "|| changed", so both lists are always processed; with the
			// operands swapped, a change in Позиции would skip ОсобыеЗакупки.
			changed = UpdateПозицииРеестровыеНомера(пгDb.Позиции, пгЕис.Позиции) || changed;
			changed = UpdateПозицииРеестровыеНомера(пгDb.ОсобыеЗакупки, пгЕис.ОсобыеЗакупки) || changed;
			return changed;
		}

		private bool UpdateПозицииРеестровыеНомера(System.Collections.Generic.IEnumerable<IПозицияИлиОсобаяПозицияПг20> ппгsDb, System.Collections.Generic.IEnumerable<IПозицияИлиОсобаяПозицияПг20> ппгsЕис)
		{
			var ppgsDbRegNums = ппгsDb.Select(x => x.РеестровыйНомер).Where(x => !x.IsNullOrEmpty()).Distinct().ToSet();
			// ToDictionary throws on a duplicate Икз, and the catch in UpdateByЗаказчикYear then
			// skips that customer-year.
			var ппгsЕисIkz = ппгsЕис.Where(x => !x.Икз.IsNullOrEmpty()).ToDictionary(x => x.Икз);

			bool modified = false;
			// Only stored positions with an empty registry number are filled, and existing numbers
			// are never overwritten. For example, a position with Икз "X" and no number takes the
			// number of the EIS position with Икз "X", if one exists.
			foreach (IПозицияИлиОсобаяПозицияПг20 item in ппгsDb.Where(x => x.РеестровыйНомер.IsNullOrEmpty()))
			{
				IПозицияИлиОсобаяПозицияПг20 pEis;
				if (!ppgsDbRegNums.Contains(item.РеестровыйНомер) && item.Икз != null && ппгsЕисIkz.TryGetValue(item.Икз, out pEis))
				{
					item.РеестровыйНомер = pEis.РеестровыйНомер;
					modified = true;
					log.Info("Обновление позиции: реестровый номер={0}", pEis.РеестровыйНомер);
				}
			}

			return modified;
		}


	}
}
