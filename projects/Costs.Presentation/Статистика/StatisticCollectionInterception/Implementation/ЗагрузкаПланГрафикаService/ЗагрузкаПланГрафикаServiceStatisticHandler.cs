/*
 * Sets up statistics collection for the plan-schedule import service. The constructor registers
 * one rule for ByPlanNumber, which logs the regNumber argument as it is under the tag "RegNum".
 * InterceptService wraps a service instance in a Unity interface proxy whose behaviour runs a new
 * handler of this class. Callers must use the returned proxy so that calls are recorded.
 */
using System.Collections.Generic;

using Costs.ClientApi.ServerInteraction.Services;
using Costs.Presentation.Статистика.StatisticCollectionInterception.Core;
using Costs.Presentation.Статистика.StatisticCollectionInterception.InputParamHandlers;

using Unity.Interception;
using Unity.Interception.InterceptionBehaviors;
using Unity.Interception.Interceptors.InstanceInterceptors.InterfaceInterception;

namespace Costs.Presentation.Статистика.StatisticCollectionInterception.Implementation.ЗагрузкаПланГрафикаService
{
	public class ЗагрузкаПланГрафикаServiceStatisticHandler : StatisticHandlerMethod<IЗагрузкаПланГрафикаService>
	{
		internal static IЗагрузкаПланГрафикаService InterceptService(IЗагрузкаПланГрафикаService загрузкаПланГрафикаService)
		{
			IEnumerable<IInterceptionBehavior> handlers = new[]
				{
					new StatisticInterceptionBehavior<IЗагрузкаПланГрафикаService>(new ЗагрузкаПланГрафикаServiceStatisticHandler())
				};

			// InterfaceInterceptor builds a proxy that implements the interface, so only calls
			// made through the returned object reach the statistic behaviour.
			return Intercept.ThroughProxy(загрузкаПланГрафикаService, new InterfaceInterceptor(), handlers);
		}

		public ЗагрузкаПланГрафикаServiceStatisticHandler()
		{
			// The method is named by a call expression on the interface. The rule's two strings
			// and the regNumber mapping are what this handler contributes to the statistics.
			Methods.Add(new StatisticCollectionMethodHandler<IЗагрузкаПланГрафикаService>("EIS", "Import tender plan from EIS", x => x.ByPlanNumber(null))
			{
				InputParamsHandlers =
				{
					new SimpleStringInputParamHandler("regNumber", "RegNum"),
				}
			});
		}
	}

}
