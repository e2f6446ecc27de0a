/*
 * Plain data holder for reviewing applications: three UTC dates for review stages, a review place
 * and descriptive text.
 */
namespace Costs.Domain.Закупки
{
	using System;

	public class РассмотрениеЗаявок
	{
		public DateTime? ДатаРассмотренияUtc { get; set; }
		public DateTime? ДатаРассмотренияВторыхЧастейUtc { get; set; }
		public DateTime? ДатаПодачиОкончательныхПредложенийUtc { get; set; }
		public string МестоРассмотрения { get; set; }
		public string ИнформацияОРассмотрении { get; set; }
	}
}
