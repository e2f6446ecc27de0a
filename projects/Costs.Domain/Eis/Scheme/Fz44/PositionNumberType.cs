/*
 * Selects PositionNumber or PositionExtNumber; unlike its neighbours, it carries no XML
 * attributes.
 */
namespace Costs.Eis.Scheme.Fz44
{
	
	public enum PositionNumberType
	{
		/// <summary>
		/// Value 0, so unset fields default to it.
		/// </summary>
		PositionNumber,
		PositionExtNumber
	}
}
