/*
 * Defines a three-value enum whose zero value marks no selection.
 */
namespace Costs.ClientApi.Interfaces
{
	public enum ДоляРосТоваровЗакон
	{
		/// <summary>
		/// Zero is the enum default, so unassigned fields read as this.
		/// </summary>
		NotSpecified = 0,
		ФЗ44 = 1,
		ФЗ223 = 2
	}
}
