using System;
namespace ApplicationsConstants
{
	/// <summary>
	/// Константы, распространяющиеся на разные продукты этой линейки.
	/// </summary>
	public static class CostsConstants
	{
		/// <summary>
		/// Период проверки обновления и бэкапа сервера
		/// </summary>
		public static TimeSpan ПериодПроверкиОбновленияСервера => TimeSpan.FromMinutes(3);

		/// <summary>
		/// Период проверки ошибки во время создания бэкапа
		/// </summary>
		public static TimeSpan ПериодПроверкиОшибкиСозданияБэкапа => TimeSpan.FromHours(1);

		/// <summary>
		/// Uri сервиса статистики.
		/// </summary>
		public static Uri StatisticsServiceUrl => new Uri("http://stat-importer.services.example");

		public static string UpdateDistrDateEnvVarName = "UpdateDistrDate";
	}
}
