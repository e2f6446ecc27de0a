/*
 * Row shape for a procurement plan sheet; ПланЗакупокService fills most fields, leaving КБК, ОКДП,
 * УсловияФинансовогоОбеспечения and ОбоснованиеВнесенияИзменений null.
 */
namespace Costs.Presentation.Отчеты.ПланыЗакупок
{
	public class ЗакупкаDataSource
	{	
		public string КБК { get; set; }
		public string ОКВЭД { get; set; }
		public string ОКДП { get; set; }
		public string ОКПД { get; set; }

		public string Номер { get; set; }
		public string Наименование { get; set; }
		public string ТребованияКПредметуДоговора { get; set; }

		public string ЕдиницаИзмерения { get; set; }
		public string КодОКЕИ { get; set; }
		/// <summary>
		/// Typed object, though ПланЗакупокService stores preformatted strings here and in
		/// НачальнаяЦена, mixing numbers and explanatory text.
		/// </summary>
		public object Количество { get; set; }
		public string Регион { get; set; }
		public object НачальнаяЦена { get; set; }
		public string УсловияФинансовогоОбеспечения { get; set; }
		public string СрокРазмещения { get; set; }
		public string СрокИсполнения { get; set; }
		public string СпособРазмещенияЗаказа { get; set; }
		public string ВЭлектроннойФорме { get; set; }
		public string ОбоснованиеВнесенияИзменений { get; set; }		
	}
}
