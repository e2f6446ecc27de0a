/*
 * Classifies a budget kind by its parent in the enum hierarchy and maps it to a two-digit export
 * code. The three public classification methods all go through CalcТипБюджетныхСредств. That
 * method returns Прочие when the kind is null or has no ТипСредствБюджета parent, so both boolean
 * checks are false for such kinds.
 */
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{
	public static class ВидБюджетаExtension
	{
		public static bool БюджетныеСредства(this ВидБюджета? видБюджета)
		{
		    return CalcТипБюджетныхСредств(видБюджета) == ТипСредствБюджета.БюджетныеСредства;
		}

	    public static bool ВнеБюджетныеСредства(this ВидБюджета? видБюджета)
	    {
	        return CalcТипБюджетныхСредств(видБюджета) == ТипСредствБюджета.ВнебюджетныеСредства;
	    }

	    public static ТипСредствБюджета ТипБюджетныхСредств(this ВидБюджета? видБюджета)
	    {
	        return CalcТипБюджетныхСредств(видБюджета);
	    }

		/// <summary>
		/// Four listed kinds get "01" to "04". Every other value, including ones added to the enum
		/// later, falls through to "05".
		/// </summary>
		public static string GetКодДляВыгрузки(this ВидБюджета видБюджета)
		{
			if (видБюджета == ВидБюджета.ФедеральныйБюджет)
				return "01";
			if(видБюджета == ВидБюджета.ПрограммаПсработничествуСОтечественными)
				return "02";
			if (видБюджета == ВидБюджета.МестныйБюджет)
				return "03";
			if (видБюджета == ВидБюджета.Прочее)
				return "04";

			return "05";
		}

		private static ТипСредствБюджета CalcТипБюджетныхСредств(ВидБюджета? видБюджета)
	    {
	        if (видБюджета == null || EnumHierarchyHelper.GetParent(видБюджета) == null)
               return ТипСредствБюджета.Прочие;

	        // The `as` cast means a parent of any other enum type also ends up as Прочие, not as
	        // an exception.
	        return EnumHierarchyHelper.GetParent(видБюджета) as ТипСредствБюджета? ?? ТипСредствБюджета.Прочие;
	    }
	}
}
