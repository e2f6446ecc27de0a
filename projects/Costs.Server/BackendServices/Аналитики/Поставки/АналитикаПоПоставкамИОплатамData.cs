/*
 * Holds the four row sets read for one customer's delivery and payment analytics: deliveries,
 * payments, payments for deliveries and stages, which ResultComposer then combines.
 */
using System.Collections.Generic;
using Costs.Server.Core.BackendServices.Аналитики.ПоПоставкамИОплатам;

#nullable enable
namespace Costs.Server.BackendServices.Аналитики.Поставки
{
	/// <summary><para>АналитикаПоПоставкамИОплатамData содержит результат запроса аналитики по заказчику.</para></summary>
	internal class АналитикаПоПоставкамИОплатамData
	{
		public IReadOnlyList<ПоставкаRow> поставкиRows;
		public IReadOnlyList<ОплатаRow> оплатыRows;
		public IReadOnlyList<ОплатаЗаПоставкуRow> оплатыЗаПоставкиRows;
		public IReadOnlyList<ЭтапRow> этапыRows;
	}
}
