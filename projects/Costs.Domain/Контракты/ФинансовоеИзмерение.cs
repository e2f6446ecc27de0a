/*
 * Holds the customer, КБК, funding source, subdivision, period and budget year that a financial
 * figure is booked under. The calculators compare these dimensions to decide which figures merge
 * into one total.
 */
using Mirivex.Domain;
using Costs.Domain.Справочники;

namespace Costs.Domain.Контракты
{
	public class ФинансовоеИзмерение : ValueObjectImpl
	{
		public ФинансовоеИзмерение(Заказчик заказчик, КБК кбк, ИсточникФинансирования источникФинансирования, Подразделение подразделение, ФинансовыйПериод период, int бюджет)
		{
			Подразделение = подразделение;
			КБК = кбк;
			ИсточникФинансирования = источникФинансирования;
			Заказчик = заказчик;
			Период = период;
			Бюджет = бюджет;
		}

		public КБК КБК { get; private set; }

		public ИсточникФинансирования ИсточникФинансирования { get; private set; }

		public Заказчик Заказчик { get; private set; }

		public ФинансовыйПериод Период { get; private set; }

		public Подразделение Подразделение { get; private set; }

		public int Бюджет { get; set; }

		public override string ToString()
		{
			// КБК may be null, and the calculators treat a null КБК as a case of its own, so the
			// text then leaves out the code.
			if (КБК == null)
			{
				return $"{Период}, {Бюджет}";
			}
			return $"{КБК.Код}, {Период}, {Бюджет}";
		}
	}
}
