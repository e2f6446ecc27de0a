/*
 * Grouping options; NotSpecified, being zero, is the enum's default value.
 */
namespace Costs.ClientApi.Interfaces
{
	public enum ДоляРосТоваровGrouping
	{
		NotSpecified,
		Окпд2,
		Окпд2ИКонтракт,
	}
}
