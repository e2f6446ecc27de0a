using System.IO;
using System.Reflection;
namespace ApplicationsConstants
{
	public partial class CostsPaths
	{
		/// <summary>
		/// Имя каталога с полными установщиками клиента, лежащего рядом с исполняемым файлом сервера
		/// </summary>
		public const string ClientSetupDirName = "clientsetup";

		/// <summary>
		/// Путь к каталогу, где сохраняются скачанные инсталляторы обновлений
		/// </summary>
		public static string UpdateInstallersDir => UpdaterDataPath;

		/// <summary>
		/// Абсолютный путь: корневой путь (в том числе сетевой) возвращается как есть,
		/// относительный отсчитывается от каталога исполняемого файла приложения
		/// </summary>
		public static string GetAbsolutePath(string path)
		{
			if (Path.IsPathRooted(path))
			{
				return path;
			}

			var entryAssembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
			return Path.Combine(Path.GetDirectoryName(entryAssembly.Location), path);
		}
	}
}
