/*
 * Supplies the display text of a СпособЗакупки value, which is that value's own ToString result.
 */
using Costs.Domain;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Infrastructure.Tools
{
	public class СпособЗакупкиDescriptionProvider : IDescriptionProvider<СпособЗакупки>
	{
		private readonly Закон используемыйЗакон;

		public СпособЗакупкиDescriptionProvider(Закон используемыйЗакон)
		{
			this.используемыйЗакон = используемыйЗакон;
		}

		public string GetDescription(СпособЗакупки value)
		{
			var strValue = value.ToString();
			var способЗакупкиЗакон = value.Закон;
			return strValue;
		}
	}
}
