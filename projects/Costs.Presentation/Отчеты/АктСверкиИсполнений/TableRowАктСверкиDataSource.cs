/*
 * One line of a reconciliation-act sheet, built per contract specification and added under the
 * "СпецификацияКонтракта" line type. Quantities are nullable, while money amounts always hold a
 * value.
 */
namespace Costs.Presentation.Отчеты.АктСверкиИсполнений
{
	public class TableRowАктСверкиDataSource
	{
		public string Наименование { get; set; }
		public string Едизмер { get; set; }
		public decimal? ЦенаЗаЕдиницу { get; set; }
		public decimal? Количество { get; set; }
		public decimal? ПоставленоКоличество { get; set; }
		public decimal? ОстатокПоКоличеству { get; set; }
		public decimal Сумма { get; set; }
		public decimal ПоставленоНаСумму { get; set; }
		public decimal ОстатокПоСумме { get; set; }
	}
}
