using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.Forms.Отчеты.ЕжемесячныйОтчет223ФЗ {
	/// <summary>
	/// One line of sheet 3: the rows of one purchase with one OKPD2 code summed up. Texts come from
	/// the first row.
	/// </summary>
	public class ЕжемесячныйОтчет223ФЗAggregatedРаздел3RowModel {

		public static (int? ЗакупкаId, string ОКПД2) Key(ЕжемесячныйОтчет223ФЗRowModel row) => (row.Designator.ЗакупкаId, row.ОКПД2);

		public ЕжемесячныйОтчет223ФЗAggregatedРаздел3RowModel(List<ЕжемесячныйОтчет223ФЗRowModel> rows) {
			var first = rows.First();
			ОКПД2 = first.ОКПД2;
			НаименованиеИзПП = first.НаименованиеИзПП;
			НормативДоляПоЗакону = first.НормативДоляПоЗакону;
			РеестровыйНомерКонтракта = first.РеестровыйНомерКонтракта;
			ПоставленоAll = rows.Sum(x => x.ПоставленоAll);
			ПоставленоРф = rows.Sum(x => x.ПоставленоРф);
		}

		public string ОКПД2 { get; }
		public string НаименованиеИзПП { get; }
		public string НормативДоляПоЗакону { get; }
		public string РеестровыйНомерКонтракта { get; }
		public decimal ПоставленоAll { get; }
		public decimal ПоставленоРф { get; }
	}

	/// <summary>
	/// One line of sheet 4 (year to date): as sheet 3, plus the actual share of Russian goods in
	/// percent of the summed deliveries (0 when nothing was delivered).
	/// </summary>
	public class ЕжемесячныйОтчет223ФЗAggregatedРаздел4RowModel : ЕжемесячныйОтчет223ФЗAggregatedРаздел3RowModel {

		public new static (int? ЗакупкаId, string ОКПД2) Key(ЕжемесячныйОтчет223ФЗRowModel row) => ЕжемесячныйОтчет223ФЗAggregatedРаздел3RowModel.Key(row);

		public ЕжемесячныйОтчет223ФЗAggregatedРаздел4RowModel(List<ЕжемесячныйОтчет223ФЗRowModel> rows) : base(rows) {
			ФактическаяДоля = ПоставленоAll == 0 ? 0 : decimal.Round(ПоставленоРф / ПоставленоAll * 100, 2, MidpointRounding.AwayFromZero);
		}

		public decimal ФактическаяДоля { get; }
	}
}
