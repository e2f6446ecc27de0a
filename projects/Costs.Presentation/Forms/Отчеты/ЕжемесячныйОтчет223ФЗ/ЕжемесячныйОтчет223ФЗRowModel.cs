/*
 * Holds one flattened row for sections three and four of the monthly report, the element type of
 * the reporter's row sequences. It is filled by object initializer through the parameterless
 * constructor, or copied from a ЕжемесячныйОтчет223ФЗРаздел3Или4Model together with its Designator
 * tuple.
 */
using System;

namespace Costs.Presentation.Forms.Отчеты.ЕжемесячныйОтчет223ФЗ {
public class ЕжемесячныйОтчет223ФЗRowModel {
		
		public ЕжемесячныйОтчет223ФЗRowModel() {
			
		}
		
		/// <summary>
		/// Copies only the fields both types share; supplier, purchase method, national regime and
		/// the other extra source fields are dropped.
		/// </summary>
		public ЕжемесячныйОтчет223ФЗRowModel(ЕжемесячныйОтчет223ФЗРаздел3Или4Model x) {
			Designator = x.Designator;
			ОКПД2 = x.ОКПД2;
			ЗапланированоВКонтрактеAll = x.ЗапланированоВКонтрактеAll;
			ЗапланированоВКонтрактеРф = x.ЗапланированоВКонтрактеРф;
			ПоставленоAll = x.ПоставленоAll;
			ПоставленоРф = x.ПоставленоРф;
			НормативДоляПоЗакону = x.НормативДоляПоЗакону;
			// A null share becomes 0; otherwise the value is rounded to two decimals, midpoints
			// away from zero: 12.345 → 1234.5 → 1235 → 12.35.
			ПлановаяДоля = decimal.Round((x.ПлановаяДоля??0) * 100, 0, MidpointRounding.AwayFromZero) / 100;
			ФактическаяДоля = decimal.Round((x.ФактическаяДоля??0) * 100, 0, MidpointRounding.AwayFromZero) / 100;
			РеестровыйНомерКонтракта = x.РеестровыйНомерКонтракта;
			НомерДоговора = x.НомерДоговора;
			НаименованиеИзПП = x.НаименованиеИзПП;
			ДатаЗаключенияКонтракта = x.ДатаЗаключенияКонтракта;
			СтранаПроисхождения = x.СтранаПроисхождения;
		}
		
		public (int? ЗакупкаId, int? СпецификацияId, string ОКПД2) Designator { get; set; }
		public string РеестровыйНомерКонтракта { get; set; }
		public string НомерДоговора { get; set; }
		public string ОКПД2 { get; set; }
		public string НаименованиеИзПП { get; set; }
		public decimal ЗапланированоВКонтрактеAll { get; set; }
		public decimal ЗапланированоВКонтрактеРф { get; set; }
		public decimal ПоставленоAll { get; set; }
		public decimal ПоставленоРф { get; set; }
		public string НормативДоляПоЗакону { get; set; }
		public decimal? ПлановаяДоля { get; set; }
		public decimal? ФактическаяДоля { get; set; }
		public string ДатаЗаключенияКонтракта { get; set; }
		public string СтранаПроисхождения { get; set; }
	}
}
