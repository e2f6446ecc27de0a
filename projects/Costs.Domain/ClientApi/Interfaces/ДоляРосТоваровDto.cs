/*
 * Holds the domestic-goods share figures for one ОКПД2 code. It keeps planned and delivered
 * amounts, split into goods and services, and lists the per-contract details that make up those
 * totals. The overall delivered amounts are never stored. They are computed from the goods and
 * services parts, so callers set only the four component properties. ToString returns the appendix
 * code, which gives a readable label when these items are listed or debugged.
 */
using System.Collections.Generic;
using Costs.Domain.Закупки;

namespace Costs.ClientApi.Interfaces
{
	public class ДоляРосТоваровDto
	{
		public IList<DetailsDto> Details { get; set; }
		
		public string ОКПД2 { get; set; }

		public string КодОКПД2ИзПриложения { get; set; }

		public string НаименованиеТовараИзПриложения { get; set; }

		public decimal ЗапланированоAll { get; set; }

		public decimal ЗапланированоРф { get; set; }

		/// <summary>
		/// Computed on every read, so assigning ПоставленоAllТовар or ПоставленоAllУслуга is the
		/// only way to change it; e.g. 120 goods plus 30 services gives 150.
		/// </summary>
		public decimal ПоставленоAll => ПоставленоAllТовар + ПоставленоAllУслуга;

		/// <summary>
		/// Same rule for domestic deliveries: e.g. 80 + 10 gives 90. It always equals the sum of
		/// its two parts.
		/// </summary>
		public decimal ПоставленоРф => ПоставленоРфТовар + ПоставленоРфУслуга;

		public decimal ПоставленоAllТовар { get; set; }

		public decimal ПоставленоРфТовар { get; set; }

		public decimal ПоставленоAllУслуга { get; set; }

		public decimal ПоставленоРфУслуга { get; set; }
		
		/// <summary>
		/// This is an int, while the planned and actual shares are nullable decimals, so they can
		/// be left unset when there is nothing to divide by.
		/// </summary>
		public int НормативДоляПоЗакону { get; set; }

		public decimal? ПлановаяДоля { get; set; }

		public decimal? ФактическаяДоля { get; set; }
		
		public decimal? ФактическаяДоляТовар { get; set; }



		/// <summary>
		/// Returns null when КодОКПД2ИзПриложения is unset.
		/// </summary>
		public override string ToString()
		{
			return КодОКПД2ИзПриложения;
		}

		/// <summary>
		/// One contract specification that feeds the parent totals. It keeps its own planned and
		/// delivered amounts and shares, and the flag Товар marks the row as goods rather than
		/// services.
		/// </summary>
		public class DetailsDto
		{
			public string ОКПД2 { get; set; }

			public int ЗакупкаId { get; set; }

			public int КонтрактId { get; set; }

			public int СпецификацияId { get; set; }

			public long? PurchaseObjectSid { get; set; }
			
			public string СпецификацияGuid { get; set; }
			
			public string НаименованиеСпецификации { get; set; }

			public string НаименованиеСпособаЗакупки { get; set; }

			public string КодОКПД2ИзПриложения { get; set; }

			public string НаименованиеТовараИзПриложения { get; set; }

			public string НацРежим { get; set; }

			public bool Товар { get; set; }

			public string РеестровыйНомерКонтракта { get; set; }

			public string НомерДоговора { get; set; }

			public decimal ЗапланированоВКонтрактеAll { get; set; }

			public decimal ЗапланированоВКонтрактеРф { get; set; }

			public decimal ПоставленоВКонтрактеAll { get; set; }

			public decimal ПоставленоВКонтрактеРф { get; set; }

			public string ДатаЗаключенияКонтракта { get; set; }

			public int ГодЗаключенияКонтракта { get; set; }

			public string СтранаПроисхождения { get; set; }

			public decimal? ПлановаяДоля { get; set; }

			public decimal? ФактическаяДоля { get; set; }

			public СтатусИсполнения? СтатусИсполненияКонтракта { get; set; }

			/// <summary>
			/// Labels the detail by contract registry number, which is null if that number was not
			/// filled in.
			/// </summary>
			public override string ToString()
			{
				return РеестровыйНомерКонтракта;
			}
		}
	}
}
