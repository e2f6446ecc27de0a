using System;
using System.Diagnostics;
using System.IO;
namespace ApplicationsConstants
{
	/// <summary>
	/// Перечень путей, используемых в приложениях семейства
	/// </summary>
	public partial class CostsPaths
	{
		/// <summary>
		/// Имя каталога с данными, хранящимися под управлением СУБД.
		/// </summary>
		public const string FilesDirName = "files";

		/// <summary>
		/// Имя каталога, хранящего поисковый индекс программы.
		/// </summary>
		public const string IndexesDirName = "indexes";

		/// <summary>
		/// Имя каталога для файлов конфигурации
		/// </summary>
		public const string ConfigDirName = "Config";

		/// <summary>
		/// Имя временного каталога с временными  exe файлами
		/// </summary>
		public const string TmpExeDirName = "TmpExe";

		/// <summary>
		/// Путь к каталогу с исполняемыми файлами текущего процесса.
		/// </summary>
		public static string ServerAppProcessPath => Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);

		/// <summary>
		/// Общестандартный путь к каталогу CommonApplicationData.
		/// Как правило, это "C:\\ProgramData"
		/// </summary>
		public static string ProgramData => Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

		/// <summary>
		/// Общестандартный путь к каталогу RoamingAppData.
		/// Как правило, это "C:\\Users\\<user_name>\AppData\Roaming"
		/// </summary>
		public static string RoamingAppData => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

		/// <summary>
		/// Общестандартный путь к каталогу LocalAppData.
		/// Как правило, это "C:\\Users\\<user_name>\AppData\Local"
		/// </summary>
		public static string LocalAppData => Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

		/// <summary>
		/// Путь к каталогу общих ресурсов сетевой версии.
		/// </summary>
		public static string ЭкономЭкспертДоговорыProgramDataResources => Path.Combine(ЭкономЭкспертДоговорыProgramData, "resources");

		/// <summary>
		/// Путь к общестандартному каталогу программы Эконом-Эксперт для всех пользователей
		/// </summary>
		public static string ЭкономЭкспертДоговорыProgramData => Path.Combine(ProgramData, "Solteno", "Эконом Эксперт. Договоры");

		/// <summary>
		/// Путь к общестандартному каталогу программы Эконом-Эксперт для пользователя,
		/// от имени которого работает драйвер или программа.
		/// </summary>
		public static string ЭкономЭкспертДоговорыRoamingAppData => Path.Combine(RoamingAppData, "Solteno", "Эконом Эксперт. Договоры");

		/// <summary>
		/// Путь по умолчанию, при создании бэкапа в однопользовательской версии
		/// </summary>
		public static string DefaultBackupPath => Path.Combine(ЭкономЭкспертДоговорыProgramData, "Backup");

		/// <summary>
		/// Путь к каталогу, который содержит информацию о том, что последняя попытка
		/// создания бэкапа завершилась неудачей
		/// </summary>
		public static string BackupIsFailedDirPath => Path.Combine(ЭкономЭкспертДоговорыProgramData, "BackupData", "BackupStatus");

		/// <summary>
		/// Путь к каталогу, где сохраняются скачанные инсталляторы для обновления
		/// </summary>
		public static string UpdaterDataPath => Path.Combine(ЭкономЭкспертДоговорыProgramData, "UpdaterData");

		/// <summary>
		/// Путь к каталогу с текстовыми конфигурационными файлами, которые можно
		/// обновлять независимо
		/// </summary>
		public static string ExternalConfigsPath => Path.Combine(ЭкономЭкспертДоговорыProgramData, "ExternalConfigs");

		/// <summary>
		/// Путь к каталогу с конфигурационными файлами серверной версии
		/// </summary>
		public static string ServerConfigsPath => Path.Combine(ЭкономЭкспертДоговорыProgramData, "ServerConfigs");

		/// <summary>
		/// Путь к каталогу с переменными серверной версии
		/// </summary>
		public static string ServerVarsPath => Path.Combine(ЭкономЭкспертДоговорыProgramData, "ServerVars");

		/// <summary>
		/// Путь к каталогу с конфигурационными файлами для указанного продукта
		/// </summary>
		/// <param name="ProductName"></param>
		/// <returns></returns>
		public static string ConfigPathByProductName(string ProductName)
		{
			return Path.Combine(RoamingAppData, "Solteno", ProductName, ConfigDirName);
		}

		/// <summary>
		/// Путь к продуктной ветке конфигурационных файлов
		/// </summary>
		public static string AppDataConfigPath => Path.Combine(ЭкономЭкспертДоговорыRoamingAppData, ConfigDirName);

		/// <summary>
		/// Путь к исполнимому файлу клиентского приложения
		/// </summary>
		public static string ClientApplicationExecutablePath => Path.Combine(ЭкономЭкспертДоговорыRoamingAppData, "Эконом-Эксперт.exe");

		/// <summary>
		/// Путь к каталогу с журналами ошибок
		/// </summary>
		public static string BackupErrorLogPath => Path.Combine(ЭкономЭкспертДоговорыProgramData, @"logs\backup");

		/// <summary>
		/// Путь к каталогу с журналами восстановления резервной копии
		/// </summary>
		public static string SqlCmdLogPath => Path.Combine(ЭкономЭкспертДоговорыProgramData, @"logs\sqlcmd");

		/// <summary>
		/// Путь к каталогу с данными, хранящимися под управлением СУБД.
		/// </summary>
		public static string FilesPath => Path.Combine(ЭкономЭкспертДоговорыProgramData, FilesDirName);

		/// <summary>
		/// Путь к каталогу, который содержит поисковый индекс для указанного продукта
		/// </summary>
		public static string LuceneIndexPathByProductName(string ProductName)
		{
			return Path.Combine(LocalAppData, "Solteno", ProductName, IndexesDirName);
		}

		/// <summary>
		/// Путь к временному каталогу, предназначенному для передачи информации между компонентами системы
		/// </summary>
		public static string TempPath => Path.Combine(ЭкономЭкспертДоговорыProgramData, "temp");

		/// <summary>
		/// Временный каталог для файлов обновлений
		/// </summary>
		public static string UpdateTempPath => Path.Combine(TempPath, "MirivexCostsUpdates");

		/// <summary>
		/// Путь к конфигурационному файлу бэкапа
		/// </summary>
		public static string BackupManagerConfigPath => Path.Combine(ServerConfigsPath, @"backup-manager.cfg");

		/// <summary>
		/// Префикс ручного обновления сервера. При дальнейшем
		/// изменении нужно поменять шаблоны пользовательских проверок
		/// </summary>
		public static string ManualServerUpdateFilePrefix => "ManualServerUpdate_";

		/// <summary>
		/// Префикс автоматического обновления сервера. При дальнейшем
		/// изменении нужно поменять шаблоны пользовательских проверок
		/// </summary>
		public static string AutoServerUpdateFilePrefix => "AutoServerUpdate_";

		/// <summary>
		/// Префикс обновления клиента * отчета. При дальнейшем изменении
		/// нужно поменять конфигурации самообновлятора
		/// </summary>
		public static string ClientUpdateFilePrefix => "ClientUpdate_";

		/// <summary>
		/// Получить каталог для временного хранения исполняемых файлов в дистрибутиве
		/// </summary>
		/// <param name="productName">Имя продукта</param>
		/// <returns>Полный путь к каталогу с временными exe-файлами дистрибутива</returns>
		public static string TmpExeDir(string productName) => Path.Combine(LocalAppData, "Solteno", productName, TmpExeDirName);

		/// <summary>
		/// Получить полное имя файла локального инсталлятора обновления
		/// </summary>
		/// <param name="version">Версия обновления</param>
		/// <param name="date">Дата обновления</param>
		/// <returns>Полный путь к локальному исполнимому файлу обновления</returns>
		public static string GetUpdateInstallerPath(Version version, DateTime? date) => 
			Path.Combine(UpdateTempPath, $"update-{version}_{date?.ToString("yyy-MM-dd")}.exe");
	}
}
