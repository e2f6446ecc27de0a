/*
 * Holds one supply row for a specification; НужнаяДата uses the signing date when present,
 * otherwise the plain date.
 */
using System;

namespace Costs.Server.Repositories.ДоляРосТоваров
{
	internal class ДоляРосТоваровПоставкаRow
	{
		public string СпецификацияGuid { get; set; }

		public string КодСтраны { get; set; }

		public decimal? ПоставленоНаСумму { get; set; }

		public DateTime Дата { get; set; }

		public DateTime? ДатаПодписания { get; set; }

		public DateTime НужнаяДата => ДатаПодписания ?? Дата;
	}
}
