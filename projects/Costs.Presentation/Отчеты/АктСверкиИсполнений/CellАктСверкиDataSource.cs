/*
 * Holds the header and totals of one reconciliation-act sheet as plain settable properties.
 * АктСверкиИсполненияКонтрактаReportDataService fills it once per purchase and wraps it as the
 * sheet's Global data, with dates and INN/KPP pairs already formatted as strings.
 */
namespace Costs.Presentation.Отчеты.АктСверкиИсполнений
{
	/// <summary>
	/// Данные, которые относятся ко всему отчету, а не к отдельной строке
	/// </summary>
	public class CellАктСверкиDataSource
	{
		public string ДатаФормирования { get; set; }
		public string НомерКонтракта { get; set; }
		public string ДатаКонтракта { get; set; }		
		public string Расторгнут { get; set; }
		
		public string Поставщик { get; set; }

		public decimal ИтогоСумма { get; set; }
		public decimal ИтогоПоставленоНаСумму { get; set;}
		public decimal ИтогоЗадолженность { get; set; }
		/// <summary>
		/// Null when the purchase's quantities cannot be determined. Otherwise it holds the
		/// computed debt, or 0 for a terminated contract.
		/// </summary>
		public decimal? ИтогоЗадолженностьИтогТаблицы { get; set; }

		public string ЗаказчикНаименование { get; set; }
		public string ЗаказчикИНН_КПП { get; set; }
		public string ЗаказчикЮрАдрес { get; set; }

		public string ПоставщикНаименование { get; set; }
		public string ПоставщикИНН_КПП { get; set; }
		public string ПоставщикЮрАдрес { get; set; }
		public string ПоставщикТелефон { get; set; }
	}
}
