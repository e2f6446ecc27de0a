/*
 * Holds the query arguments for loading a purchase schedule, plus a record that describes one
 * version of a schedule.
 */
using System;

namespace Costs.ClientApi.Interfaces
{
	/// <summary>
	/// Параметры для запроса
	/// </summary>
	public class ЗагрузкаПланаГрафикаЗакупокArgs
	{
		public string OrganizationId { get; set; }

		public string TenderPlanRegNum { get; set; }

		public int? TenderPlanYear { get; set; }
	}

	/// <summary>
	/// Identifies one schedule version by customer, year, version number, update time, plan number
	/// and owner.
	/// </summary>
	public class ПланЗакупокInfo
	{
		public string CustomerRegnum { get; set; }

		public int Year { get; set; }

		public int Version { get; set; }

		public DateTime Updated { get; set; }

		public string PlanNumber { get; set; }

		public string OwnerRegNum { get; set; }

		public override string ToString()
		{
			// E.g. Year 2024, Version 3 and PlanNumber "X" give "Год: 2024, версия: 3. Реестровый
			// номер: X".
			return $"Год: {Year}, версия: {Version}. Реестровый номер: {PlanNumber}";
		}
	}
}
