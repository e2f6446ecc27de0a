/*
 * Groups the filter values ЗаказчикId, Закон, Год, nullable Месяц and the НакопительнымИтогом
 * flag, without validation.
 */
using Mirivex.Domain.Standard_1_2;

namespace Costs.Server.Core.BackendServices.ДоляРосТоваров.Db
{
	public class ДоляРоссийскихТоваровQueryFilter
	{
		public int ЗаказчикId;
		public Закон Закон;
		public int Год;
		public int? Месяц;
		public bool НакопительнымИтогом;
	}
}
