/*
 * Loads purchases from the EIS for one customer. It runs the 44 and 223 registry-number lists on
 * two parallel tasks and merges their results. Each task passes its list through GetЗакупки, which
 * cuts it into portions. Each portion goes to the matching loader built in the constructor,
 * together with the customer fetched again for that portion. Both tasks report counts into one
 * shared ProgressTracker, which turns them into a single percentage for the caller's callback.
 * Cancellation is checked between portions and while waiting for both tasks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.ContractsAndNotifications;
using Costs.Eis.ContractsAndNotifications.СозданиеЗакупокИзXml;
using Costs.Infrastructure.Настройки;
using Costs.NetUtils;
using Costs.Server.ExternalServices;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.ЗагрузкаЗакупокИзЕис;

public class ЗакупкаEisLoadService
{
	/// <summary>
	/// Ids per loader call; with BEFORE_GC_SIZE of 1200, a forced collection follows every fifth
	/// full portion (1200 / 240 = 5).
	/// </summary>
	private const Int32 PORTION_SIZE = 240;
	 private const Int32 BEFORE_GC_SIZE = 1200;
	private readonly СтраныService _страныService;
	 private IUnitOfWorkFactory uowFactory;
	private IЗаказчикRepository заказчикRepository;
	 private readonly IModuleSettings _moduleSettings;
	private ЗакупкаEisLoader44 закупкаEisLoader44;
	private ЗакупкаEisLoader223 закупкаEisLoader223;

	public ЗакупкаEisLoadService(IUnitOfWorkFactory uowFactory, IЗаказчикRepository заказчикRepository, IЗагрузкаИзвещенийИКонтрактов44ExternalService загрузкаИзвещенийИКонтрактов44ExternalService,
		IЗагрузкаДокументов223ExternalService загрузкаДокументов223ExternalService, IModuleSettings moduleSettings, IСпособЗакупкиService способЗакупкиService,
		ILog log, OkeiService okeiService, ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService, СтраныService страныService)
	{
		this.uowFactory = uowFactory;
		this.заказчикRepository = заказчикRepository;
		_moduleSettings = moduleSettings;
		_страныService = страныService;

		закупкаEisLoader44 = new ЗакупкаEisLoader44(
			загрузкаИзвещенийИКонтрактов44ExternalService, 
			способЗакупкиService,
			uowFactory, 
			moduleSettings, 
			log, 
			okeiService, 
			оргПравоваяФормаService, 
			_страныService);

		закупкаEisLoader223 = new ЗакупкаEisLoader223(
			загрузкаДокументов223ExternalService,  
			uowFactory, 
			moduleSettings, 
			log, 
			okeiService, 
			оргПравоваяФормаService,
			способЗакупкиService,
			_страныService);
	}

	// Получение закупок из Еис
	internal ЗакупкиImportResult GetЗакупкиИзЕис(int заказчикId, ZakupkiEisIds ids, Action<int> setProgressPercent,
		CancellationToken cancellationToken)
	{
		// The targets are the two list sizes, so the percentage is the combined count over the
		// combined total.
		var tracker = new ProgressTracker(setProgressPercent, ids.Count44, ids.Count223);
		// The customer is fetched inside the portion delegate, so each portion call gets it again
		// through GetЗаказчик.
		var t44 = Task.Factory.StartNew(() =>
			GetЗакупки(
				ids.PurchaseAndContract44Regnums, 
				tracker.SetCurrent44,
				x =>
				{
					var з = GetЗаказчик(заказчикId);
					return закупкаEisLoader44.CreateЗакупки44ByRegnums(з, x);
				},
				cancellationToken),
			cancellationToken);
		var t223 = Task.Factory.StartNew(() =>
			GetЗакупки(
				ids.PurchaseAndContract223Regnums, 
				tracker.SetCurrent223,
				x =>
				{
					var з = GetЗаказчик(заказчикId);
					return GetЗакупки223Portion(з, x);
				},
				cancellationToken),
			cancellationToken);

		try
		{
			// WaitAll throws OperationCanceledException once the token is cancelled, even while
			// the tasks are still running; task exceptions come out as AggregateException and are
			// not caught here.
			Task.WaitAll(new[] { t44, t223 }, cancellationToken);
				
		}
		catch (OperationCanceledException)
		{
			// On cancellation no partial results are returned, only this message.
			return new ЗакупкиImportResult { AdditionalErrors = new List<string> { "Поиск отменен" } };
		}

		// The 223 results are appended to the 44 result object, which is returned as the combined
		// result.
		var result = t44.Result;
		result.AddRange(t223.Result);
		return result;
	}

	/// <summary>
	/// Трекер прогресса операции получения закупок из ЕИС в многопоточном формате
	/// </summary>
	private sealed class ProgressTracker
	{
		private Action<Int32> setProgressPercent;
		private Int32 target44;
		private Int32 target223;
		private Int32 current44;
		private Int32 current223;
		private Object lockObject = new();

		public ProgressTracker(Action<Int32> setProgressPercent, Int32 target44, Int32 target223)
		{
			this.setProgressPercent = setProgressPercent;
			this.target44 = target44;
			this.target223 = target223;
		}

		public void SetCurrent44(Int32 cnt)
		{
			lock (lockObject)
			{
				current44 = cnt;
			}
			// The callback is invoked outside the lock on the reporting task's thread, so both
			// tasks may call it concurrently.
			setProgressPercent?.Invoke(CalcProgressPercent());
		}

		public void SetCurrent223(Int32 cnt)
		{
			lock (lockObject)
			{
				current223 = cnt;
			}
			setProgressPercent?.Invoke(CalcProgressPercent());
		}

		private Int32 CalcProgressPercent()
		{
			// With both lists empty this returns 100 and avoids a division by zero.
			if (target223  <= 0 && target44 <= 0)
				return 100;

			lock (lockObject)
			{
				// Example: 50 of 100 done for 44 and 100 of 300 for 223 gives 100 * 150 / 400 =
				// 37.5, truncated to 37.
				return (Int32) (100f * (current223 + current44) / (target223 + target44));
			}
		}
	}

	private Заказчик GetЗаказчик(Int32 заказчикId)
	{
		// Получение заказчик будем отдельным, кратковременным соединением
		using var uow = uowFactory.Create();
		var з = заказчикRepository.Get(uow, заказчикId);
		// A missing customer throws inside the task, which faults it and surfaces from WaitAll.
		if (з == null) throw new Exception($"Не найден заказчик {заказчикId}");
		return з.SerializeAndDeserialize();
	}

	private ЗакупкиImportResult GetЗакупки223Portion(Заказчик заказчик, IList<PurchaseAndContractRegnumPair> ids)
	{
		return закупкаEisLoader223.CreateЗакупки223ByRegnums(заказчик, ids);
	}
		
	/// <summary>
	/// Feeds ids to getPortion in chunks of PORTION_SIZE, collects the results and reports the
	/// processed count after each chunk. It reports 0 first and the full count last, so an empty
	/// list reports 0 twice.
	/// </summary>
	private ЗакупкиImportResult GetЗакупки<T>(IList<T> ids, Action<Int32> setCurrentCount,
		Func<IList<T>, ЗакупкиImportResult> getPortion, CancellationToken cancellationToken)
	{
		setCurrentCount(0);

		var result = new ЗакупкиImportResult();
		// The copy is consumed from the front, while ids keeps its Count as the total for
		// progress.
		var currentIds = new List<T>(ids);

		var countBeforeGc = BEFORE_GC_SIZE;
		while (currentIds.Count > 0)
		{
			if (cancellationToken.IsCancellationRequested)
			{
				// Results already loaded are dropped; only the message is returned.
				return new ЗакупкиImportResult { AdditionalErrors = new List<string> { "Операция прервана" } };
			}

			var portionIds = currentIds.Take(PORTION_SIZE).ToList();
			currentIds.RemoveRange(0, portionIds.Count);

			result.AddRange(getPortion(portionIds));
			// Example: 1000 ids report 240, 480, 720, 960, 1000.
			setCurrentCount(ids.Count - currentIds.Count);

			// With 1000 ids the counter goes 960, 720, 480, 240, 200 and never forces a
			// collection; 1200 ids reach 0 after the fifth portion and trigger one.
			countBeforeGc -= portionIds.Count;
			if (countBeforeGc <= 0)
			{
				GC.Collect();
				countBeforeGc = BEFORE_GC_SIZE;
			}
		}

		setCurrentCount(ids.Count);
		return result;
	}


}
