/*
 * Inputs for the share report: mode, customer or subdivision id, reporting year, optional month
 * and cumulative flag.
 */
using Mirivex.Clr;

namespace Costs.ClientApi.Interfaces
{
	public class ДоляРосТоваровRequestParameters
	{
		public ДоляРосТоваровРежим Режим { get; set; }

		/// <summary>
		/// Ид организации или подразделения
		/// </summary>
		public int ЗаказчикId { get; set; }

		public int ОтчетныйГод { get; set; }

		public int? ОтчетныйМесяц { get; set; }

		public bool НакопительнымИтогом { get; set; }
	}
}
