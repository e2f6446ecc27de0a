/*
 * Carries the customer id and month start that the monthly report queries filter on.
 */
using System;

using Mirivex.NHibernate;

namespace Costs.Server.Repositories.ЕжемесячныйОтчет223ФЗ
{

	public class ЕжемесячныйОтчет223ФЗQueryFilter
	{
		public int    ЗаказчикId;

		public DateTime      НачалоМесяца;
	}  // class ЕжемесячныйОтчет223ФЗQueryFilter

}  // namespace Costs.Server.Repositories.ЕжемесячныйОтчет223ФЗ
