/*
 * Holds two public string fields, ИНН and КПП, with no behaviour.
 */
namespace Costs.Statistic.Статистика
{
	public class StatisticsLicenseInfo
	{
		public string ИНН;
		public string КПП;
	}
}
