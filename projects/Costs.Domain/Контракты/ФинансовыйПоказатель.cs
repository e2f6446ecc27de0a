/*
 * An immutable pairing of a financial dimension and source with a mutable amount.
 */
using Mirivex.Domain;

namespace Costs.Domain.Контракты
{
	public class ФинансовыйПоказатель : ValueObjectImpl
	{
		public ФинансовоеИзмерение ФинансовоеИзмерение { get; private set; }

		public ФинансовыйИсточник ФинансовыйИсточник { get; private set; }

		public decimal Сумма { get; set; }

		public ФинансовыйПоказатель(ФинансовоеИзмерение финансовоеИзмерение, ФинансовыйИсточник финансовыйИсточник, decimal сумма)
		{
			ФинансовоеИзмерение = финансовоеИзмерение;
			ФинансовыйИсточник = финансовыйИсточник;
			Сумма = сумма;
		}
	}
}
