using System.IO;

namespace ApplicationsConstants
{
	public partial class CostsPaths
	{
		/// <summary>
		/// Каталог локальных журналов пользователя (журналы установщика клиента)
		/// </summary>
		public static string GetLocalLogsDir() => Path.Combine(LocalAppData, "Solteno", "Logs");
	}
}
