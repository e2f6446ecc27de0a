/*
 * Wraps a ВидБюджета value so that its text form is the enum's description rather than its member
 * name.
 */
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{
	public class ВидБюджетаWrapper : EnumWrapper<ВидБюджета>
	{
		public ВидБюджетаWrapper(ВидБюджета value) : base(value)
		{
		}

		public override string ToString()
		{
			return Value.GetDescription();
		}
	}
}
