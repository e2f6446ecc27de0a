/*
 * Resolves the main external-system code for a purchase method.
 */
namespace Costs.Domain
{
	public interface IКодСпособаЗакупкиВЕисResolver
	{
		string GetГлавныйКодВЕис(СпособЗакупки способЗакупки);
	}
}
