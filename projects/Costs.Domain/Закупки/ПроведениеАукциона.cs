/*
 * Plain data holder for an auction stage: two local-time dates, a place and descriptive text.
 */
namespace Costs.Domain.Закупки
{
	using System;

	public class ПроведениеАукциона
	{
		public DateTime? ДатаПодачиПредложенийLocal { get; set; }
		public DateTime? ДатаПодведенияИтоговLocal { get; set; }
		public string Место { get; set; }
		public string ИнформацияОПроведении { get; set; }
	}
}
