/*
 * Joins control indicator values with their breakdowns, a no-budget-code flag, the year and the
 * purchase sum after savings.
 */
using Costs.ClientApi.Контроль44;

namespace Costs.ClientApi.Interfaces
{
	public class Контроль44ЗначенияИРасшифровки
	{
		public Контроль44Значения ЗначенияПоказателей { get; set; }

		public Контроль44Расшифровки Расшифровки { get; set; }

		public bool БезКбк { get; set; }

		public int Год { get; set; }

		public decimal СуммаЗакупокСУчётомЭкономии { get; set; }
	}
}
