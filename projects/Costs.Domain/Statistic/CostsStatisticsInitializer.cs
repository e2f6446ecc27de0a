namespace Costs.Statistic
{
	/// <summary>
	/// Подключает сборщик статистики приложения (клиента или сервера).
	/// </summary>
	public static class CostsStatisticsInitializer
	{
		public static void Init(IStatisticsCollector collector)
		{
			Statistics.Collector = collector;
		}
	}
}
