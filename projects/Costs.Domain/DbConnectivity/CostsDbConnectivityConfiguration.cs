using System;
using System.IO;
using Mirivex.Clr;

namespace Costs.DbConnectivity
{
	/// <summary>
	/// Базовый тип настроек, сохраняемых в файле конфигурации
	/// </summary>
	public abstract class CostsDbConnectivitySettings
	{
		/// <summary>
		/// Resolves a relative path against the entry assembly's directory, not the current working
		/// directory.
		/// </summary>
		public static string GetAbsolutePath(string path)
		{
			if (Path.IsPathRooted(path))
			{
				// roooted поддерживает сетевые пути
				return path;
			}

			var tool = Path.Combine(
				Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), path);

			return tool;
		}
	}


	/// <summary>
	/// настройки подключения к БД.
	/// указывается один раз в момент установки. часть настроек можно указывать внутри программы.
	/// 
	/// здесь штука хитрая. Если указать параметр OverrideConnectionString, то все остальные настройки
	/// будут отклбчены. позволяет задать полностью кастомную строку подключения. она будет использоваться
	/// как есть. По умолчанию этот параметр пустой и действует логика наследования
	/// от строки подключения приложения
	/// </summary>
	public class CostsDbConnectionSettings : CostsDbConnectivitySettings
	{
		public string Server;
		public long? Port;
		public string Database;
		public string User;
		public string Password;
		public string OverrideConnectionString = "";
	}


	public class CostsDbCheckSettings : CostsDbConnectivitySettings
	{
		/// <summary>
		/// проверка взаимной блокировки может очень сильно грузить сервер
		/// </summary>
		public bool DisableBlockingCheck;

		/// <summary>
		/// только медленные запросы + медленная репликация
		/// </summary>
		public bool DisableNonBlockingCheck;

		public bool DisableBackupExpirationCheck;
	}


	/// <summary>
	/// параметры тулов для подключения
	/// </summary>
	public class CostsMysqlToolsSettings : CostsDbConnectivitySettings
	{
		/// <summary>
		/// путь к exe-шнику mysql
		/// поддерживается путь относительно рабочего каталога приложения
		/// </summary>
		public string MysqlExePath;

		/// <summary>
		/// путь к exe-шнику mysqldump
		/// поддерживается путь относительно рабочего каталога приложения
		/// </summary>
		public string MysqldumpExePath;

		/// <summary>
		/// версия mysql-utility. формат x.y . произвольно.
		/// </summary>
		public string MysqlVersion;
	}


	/// <summary>
	/// Stores one settings type as indented JSON in &lt;ConfigName&gt;.cfg under the server configs
	/// directory.
	/// </summary>
	public abstract class CostsDbConnectivitySettingsManager<T>
		where T : CostsDbConnectivitySettings
	{
		public abstract string ConfigName { get; }

		public abstract ILog Log { get; }

		private string GetConfigFileName()
		{
			return ConfigName + ".cfg";
		}

		private string GetConfigPath()
		{
			return Path.Combine(ApplicationsConstants.CostsPaths.ServerConfigsPath, GetConfigFileName());
		}

		public void WriteSettings(T settings)
		{
			var cfgPath = GetConfigPath();
			var configDirPath = Path.GetDirectoryName(cfgPath);
			if (!Directory.Exists(configDirPath))
			{
				Directory.CreateDirectory(configDirPath);
			}

			File.WriteAllText(cfgPath, Newtonsoft.Json.JsonConvert.SerializeObject(settings,
				Newtonsoft.Json.Formatting.Indented));
		}

		public T ReadSettings()
		{
			var cfgPath = GetConfigPath();
			try
			{
				// A missing, unreadable or malformed file is logged and reported as null; callers
				// treat null as "write the defaults".
				return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(File.ReadAllText(cfgPath));
			}
			catch (Exception e)
			{
				Log.Error("cannot read settings {0}:\n{1}", cfgPath, e);
				return null;
			}
		}
	}


	/// <summary>
	/// конфигурация подключения для костов.
	/// </summary>
	public static class CostsDbConnectivityConfiguration
	{
		public static CostsDbConnectionSettingsManager SingletonCostsDbConnectionSettingsManager;
		public static CostsMysqlToolsSettingsManager SingletonCostsMysqlToolsSettingsManager;
		public static CostsDbCheckSettingsManager SingletonCostsDbCheckSettingsManager;

		private static ILog Logger;

		public static string ConnectionString { get; private set; }

		public static CostsMysqlToolsSettings MysqlToolsSettings { get; private set; }

		/// <summary>
		/// Must run before ConnectionString or MysqlToolsSettings are read. Each settings file that
		/// is missing or unreadable is recreated with its defaults, so an unreadable existing file
		/// gets overwritten.
		/// </summary>
		public static void Init(string defaultConnectionString, ILog logger)
		{
			Logger = logger;

			SingletonCostsDbConnectionSettingsManager = new CostsDbConnectionSettingsManager(logger);

			SingletonCostsMysqlToolsSettingsManager = new CostsMysqlToolsSettingsManager(logger);			

			SingletonCostsDbCheckSettingsManager = new CostsDbCheckSettingsManager(logger);

			var connSett = ReadConnectionSettings();
			if (connSett == null)
			{
				logger.Info("Writing CostsDbConnectionSettings");

				connSett = CostsConnectionStringTransformer.MakeSettings(defaultConnectionString);

				// A failure to write is only logged; startup continues with the settings built in
				// memory.
				SaveConnectionSettings(logger, connSett);
			}

			// Computed whether or not the settings file could be saved.
			ConnectionString = new CostsConnectionStringTransformer(connSett)
				.ApplySettingsToConnectionString(defaultConnectionString);

			logger.Info("connection string:'{0}'", CostsConnectionStringTransformer.HidePassword(ConnectionString));

			var toolsSett = SingletonCostsMysqlToolsSettingsManager.ReadSettings();
			if (toolsSett == null)
			{
				logger.Info("Writing CostsMysqlToolsSettings");

				toolsSett = CreateDefaultMysqlToolsSettings();
				// Unlike the connection settings, a failure here is not caught and aborts Init.
				SingletonCostsMysqlToolsSettingsManager.WriteSettings(toolsSett);
			}

			MysqlToolsSettings = toolsSett;

			// The check settings are only ensured to exist on disk; they are not kept in a
			// property here.
			var chkSett = SingletonCostsDbCheckSettingsManager.ReadSettings();
			if (chkSett == null)
			{
				logger.Info("Writing CostsDbCheckSettings");

				// DisableBackupExpirationCheck keeps its default of false.
				chkSett = new CostsDbCheckSettings()
				{
					DisableBlockingCheck = false,
					DisableNonBlockingCheck = false
				};

				SingletonCostsDbCheckSettingsManager.WriteSettings(chkSett);
			}
		}

		private static CostsMysqlToolsSettings CreateDefaultMysqlToolsSettings()
		{
			var toolsSett = new CostsMysqlToolsSettings()
			{
				MysqldumpExePath = @"MySQL Server 5.5\bin\mysqldump.exe",
				MysqlExePath = @"MySQL Server 5.5\bin\mysql.exe",
				MysqlVersion = "5.5"
			};
			return toolsSett;
		}

		private static CostsDbConnectionSettings ReadConnectionSettings()
		{
			var 	s = SingletonCostsDbConnectionSettingsManager.ReadSettings();
			
			return s;
		}

		private static void SaveConnectionSettings(
			ILog logger, CostsDbConnectionSettings sett)
		{
			try
			{
				SingletonCostsDbConnectionSettingsManager.WriteSettings(sett);
			}
			catch (Exception e)
			{
				logger.Error("failed to write configuration.\n{0}", e);
			}
		}
	}
}
