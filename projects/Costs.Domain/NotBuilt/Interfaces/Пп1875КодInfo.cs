/*
 * Describes one entry of a numbered appendix. НомерИНаименование joins order number and name, so
 * "5" and "X" give "5 - X".
 */
namespace Costs.Domain.Interfaces
{
	public class Пп1875КодInfo
	{
		public string КодОКПД2ИзПриложения { get; set; }

		public string НаименованиеТовараИзПриложения { get; set; }

		public string ПорядковыйНомерВПриложении { get; set; }

		public int НомерПриложения { get; set; }

		public string НомерИНаименование => $"{ПорядковыйНомерВПриложении} - {НаименованиеТовараИзПриложения}"; 
	}
}
