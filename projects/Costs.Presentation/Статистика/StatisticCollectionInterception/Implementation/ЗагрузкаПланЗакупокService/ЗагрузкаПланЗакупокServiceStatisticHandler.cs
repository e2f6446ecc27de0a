/*
 * Registers one statistics rule for ByPlanNumber of the purchase-plan import service, which logs
 * its regNumber argument unchanged under the tag "RegNum" through SimpleStringInputParamHandler.
 */
using Costs.ClientApi.Interfaces;
using Costs.Presentation.Статистика.StatisticCollectionInterception.Core;
using Costs.Presentation.Статистика.StatisticCollectionInterception.InputParamHandlers;

namespace Costs.Presentation.Статистика.StatisticCollectionInterception.Implementation.ЗагрузкаПланЗакупокService
{
	public class ЗагрузкаПланЗакупокServiceStatisticHandler : StatisticHandlerMethod<IЗагрузкаПланаЗакупокService>
	{
		public ЗагрузкаПланЗакупокServiceStatisticHandler()
		{
			Methods.Add(new StatisticCollectionMethodHandler<IЗагрузкаПланаЗакупокService>("EIS", "Import plan zakupok from EIS", x => x.ByPlanNumber(null))
			{
				InputParamsHandlers =
				{
					new SimpleStringInputParamHandler("regNumber", "RegNum"),
				}
			});
		}
	}
}
