/*
 * Null-safe wrappers that pass a funding source's budget kind to the ВидБюджета checks.
 */
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{
	public static class ИсточникФинансированияExtension
	{
		public static bool БюджетныеСредства(this ИсточникФинансирования источникФинансирования)
		{
		    // A null source counts as neither budget nor extra-budget. A null ВидБюджета also
		    // gives false, because the kind then resolves to Прочие.
		    if (источникФинансирования == null)
			    return false;
		    return источникФинансирования.ВидБюджета.БюджетныеСредства();
		}

		public static bool ВнеБюджетныеСредства(this ИсточникФинансирования источникФинансирования)
		{
		    if (источникФинансирования == null)
			    return false;
		    return источникФинансирования.ВидБюджета.ВнеБюджетныеСредства();
		}
	}
}
