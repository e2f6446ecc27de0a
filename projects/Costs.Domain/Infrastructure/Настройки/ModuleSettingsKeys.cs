/*
 * Holds a constant key name for automatic procurement loading.
 */
namespace Costs.Infrastructure.Настройки
{
	public static class ModuleSettingsKeys
	{
		public const string АвтоматическаяЗагрузкаЗакупокKey = "АвтоматическаяЗагрузкаЗакупок";
	}
}
