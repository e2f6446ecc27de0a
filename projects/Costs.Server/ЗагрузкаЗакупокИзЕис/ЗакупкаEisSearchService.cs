/*
 * Gathers purchase and contract identifiers from the unified procurement system for one customer,
 * split by law 44 and law 223. GetEisIdsInfo checks which laws the search parameters select. It
 * sends law-44 searches through Search44ЗакупкаIds to the notice-and-contract service and law-223
 * searches straight to the document service, then packs both lists into one result. Both services
 * are set at construction and only read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Eis.ContractsAndNotifications;
using Costs.Server.ExternalServices;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Server.ЗагрузкаЗакупокИзЕис;

public class ЗакупкаEisSearchService
{
	private IЗагрузкаИзвещенийИКонтрактов44ExternalService загрузкаИзвещенийИКонтрактов44ExternalService;
	private IЗагрузкаДокументов223ExternalService загрузкаДокументов223ExternalService;

	public ЗакупкаEisSearchService(IЗагрузкаИзвещенийИКонтрактов44ExternalService загрузкаИзвещенийИКонтрактов44ExternalService, IЗагрузкаДокументов223ExternalService загрузкаДокументов223ExternalService)
	{
		this.загрузкаИзвещенийИКонтрактов44ExternalService = загрузкаИзвещенийИКонтрактов44ExternalService;
		this.загрузкаДокументов223ExternalService = загрузкаДокументов223ExternalService;
	}

	/// <summary>
	/// Only laws listed in pars.Законы are searched, and a law not listed yields an empty list. For
	/// example, a 223-only search with a blank registry number returns no 44 ids and still queries
	/// 223.
	/// </summary>
	internal ZakupkiEisIdsInfo GetEisIdsInfo(string заказчикИнн, string заказчикКпп, string заказчикRegnum, ЗакупкаSearchParams pars)
	{
		// 44 results are searched only when the customer has a registry number; otherwise the 44
		// list is empty, not an error.
		var purchaseAndContract44s = pars.Законы.Contains(Закон.ФЗ_44) && !String.IsNullOrWhiteSpace(заказчикRegnum)
			? Search44ЗакупкаIds(заказчикRegnum, pars)
			: new List<PurchaseAndContract44IdsInfo>();

		// The 223 search is keyed by INN and KPP rather than registry number. It waits
		// synchronously on the task's Result and passes only a flag for whether the any-activity
		// date was chosen. GetFirstDate and GetLastDate must return values here, or Value throws.
		var purchaseAndContract223s = pars.Законы.Contains(Закон.ФЗ_223)
			? загрузкаДокументов223ExternalService.Search223ЗакупкаIds(заказчикИнн, заказчикКпп,
				pars.GetFirstDate()!.Value, pars.GetLastDate()!.Value, pars.ДатаЛюбойАктивности?.IsNotEmpty() == true)
				.Result
			: new List<PurchaseAndContract223IdsInfo>();

		return new ZakupkiEisIdsInfo
		{
			IdsInfo44 = purchaseAndContract44s,
			IdsInfo223 = purchaseAndContract223s		
		};
	}

	private IList<PurchaseAndContract44IdsInfo> Search44ЗакупкаIds(string customerRegNumber,
		ЗакупкаSearchParams pars)
	{
		if (String.IsNullOrEmpty(customerRegNumber))
		{
			throw new ArgumentNullException(nameof(customerRegNumber));
		}

		// Both bounds come from the search parameters, and Value throws if either is missing.
		var firstDate = pars.GetFirstDate().Value;
		var lastDate = pars.GetLastDate().Value;

		// Чтобы отловить ошибки передачи дат
		if (firstDate.Year < 1900 || firstDate.Year > 9999)
		{
			throw new ArgumentOutOfRangeException(nameof(firstDate));
		}

		if (lastDate.Year > 9999)
		{
			throw new ArgumentOutOfRangeException(nameof(lastDate));
		}

		// The range must not be reversed; equal first and last dates are allowed.
		if (lastDate.Year > 9999 || lastDate.ToDateTime() < firstDate.ToDateTime())
		{
			throw new ArgumentOutOfRangeException(nameof(lastDate));
		}

		// Only the first non-empty date criterion is used, in the order activity, notice
		// publication, contract signing, execution document.
		if (pars.ДатаЛюбойАктивности?.IsNotEmpty() == true)
		{
			// Each branch hands the same registry number and date range to the service and returns
			// its list unchanged.
			return загрузкаИзвещенийИКонтрактов44ExternalService.GetIDsByActivity(customerRegNumber, firstDate, lastDate);
		}

		if (pars.ДатаПубликацииИзвещения?.IsNotEmpty() == true)
		{
			return загрузкаИзвещенийИКонтрактов44ExternalService.GetIDsByNotificationPublishDate(customerRegNumber, firstDate, lastDate);
		}

		if (pars.ДатаЗаключенияКонтракта?.IsNotEmpty() == true)
		{
			return загрузкаИзвещенийИКонтрактов44ExternalService.GetIDsByContractSignDate(customerRegNumber, firstDate, lastDate);
		}

		if (pars.ДатаДокументаИсполнения?.IsNotEmpty() == true)
		{
			return загрузкаИзвещенийИКонтрактов44ExternalService.GetIDsByExecutionDate(customerRegNumber, firstDate, lastDate);
		}

		// Reached when no date criterion is filled, which the callers must prevent.
		throw new InvalidOperationException(nameof(Search44ЗакупкаIds));
	}
}
