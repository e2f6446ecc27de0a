/*
 * Typed access to the application's appSettings. URL properties return the raw string, TimeSpan
 * properties parse theirs, and the obsolete ProxySettings property reads and writes the Proxy key
 * in the executable's config file. Each property reads the configuration on every access, so a
 * value saved through the ProxySettings setter is seen by later reads.
 */
using System;
using System.Configuration;
using Costs.Настройки;

namespace Costs.Server
{
	public static class Settings
	{
		/// <summary>
		/// Key of the proxy string read and written by the ProxySettings property.
		/// </summary>
		private const string OldProxyKeyName = "Proxy";

        /// <summary>
        /// URL properties return null when their key is missing, and nothing checks their format.
        /// </summary>
        public static string CostsAuthServiceUrl => ConfigurationManager.AppSettings["CostsAuthServiceUrl"];
        public static string EEOnlineBaseUrl => ConfigurationManager.AppSettings["EEOnlineBaseUrl"];
        public static string EEOnlineRusBaseUrl => ConfigurationManager.AppSettings["EEOnlineRusBaseUrl"];
        public static string LeadsServicesUrl => ConfigurationManager.AppSettings["LeadsServicesUrl"];

        public static string DrugsUrl => ConfigurationManager.AppSettings["DrugsUrl"];
        public static string PreferencesRequirementsUrl => ConfigurationManager.AppSettings["PreferencesRequirementsUrl"];
        public static string DrugsPricesUrl => ConfigurationManager.AppSettings["DrugsPricesUrl"];

        public static string ExternalConfigsUrl => ConfigurationManager.AppSettings["ExternalConfigsUrl"];
		
        public static string KtruUrl => ConfigurationManager.AppSettings["KtruUrl"];
        public static string StandartContractsUrl => ConfigurationManager.AppSettings["StandartContractsUrl"];
        public static string PaperDocsGeneratorServiceUrl => ConfigurationManager.AppSettings["PaperDocsGeneratorServiceUrl"];
		public static string SuppliersSearchServiceUrl => ConfigurationManager.AppSettings["SuppliersSearchServiceUrl"];
		/// <summary>
		/// Kept as a string. Program and WinService parse it with int.Parse, so a missing or
		/// non-numeric value stops startup.
		/// </summary>
		public static string AppPort => ConfigurationManager.AppSettings["AppPort"];

		public static string OKPDSearchServiceUrl => ConfigurationManager.AppSettings["OKPDSearchServiceUrl"];
		public static string OKPDSuppliersServiceUrl => ConfigurationManager.AppSettings["OKPDSuppliersServiceUrl"];
		/// <summary>
		/// The key read is DrugsSuppliersServiceUrl, which has one more s than the property name.
		/// </summary>
		public static string DrugsSupplierServiceUrl => ConfigurationManager.AppSettings["DrugsSuppliersServiceUrl"];
		public static string BackupStorageServiceUrl => ConfigurationManager.AppSettings["BackupStorageServiceUrl"];
		public static string TZSearchServiceUrl => ConfigurationManager.AppSettings["TZSearchServiceUrl"];
		public static string UpdateInfoServerURLCosts => ConfigurationManager.AppSettings["UpdateInfoServerURLCosts"];
		public static string ScanRecognitionServiceUrl => ConfigurationManager.AppSettings["ScanRecognitionServiceUrl"];
		/// <summary>
		/// Reads the ImportersUrl key.
		/// </summary>
		public static string ImportersServiceUrl => ConfigurationManager.AppSettings["ImportersUrl"];

		/// <summary>
		/// Each TimeSpan property parses its value with GetTimeSpan on every read, so a missing or
		/// malformed key throws on access, not at startup.
		/// </summary>
		public static TimeSpan OrphanCleanerService_RunOnce_TaskStartDelay { get { return GetTimeSpan("OrphanCleanerService_RunOnce_TaskStartDelay"); } }

		public static TimeSpan DbCheckTask_CheckWithLock_TaskAtTime { get { return GetTimeSpan("DbCheckTask_CheckWithLock_TaskAtTime"); } }
		public static TimeSpan DbCheckTask_CheckNoLock_TaskInterval { get { return GetTimeSpan("DbCheckTask_CheckNoLock_TaskInterval"); } }
		public static TimeSpan DbCheckTask_CheckNoLock_TaskStartDelay { get { return GetTimeSpan("DbCheckTask_CheckNoLock_TaskStartDelay"); } }

		public static TimeSpan LicenseCheckerService_TaskInterval { get { return GetTimeSpan("LicenseCheckerService_TaskInterval"); } }
		public static TimeSpan LicenseCheckerService_TaskStartDelay { get { return GetTimeSpan("LicenseCheckerService_TaskStartDelay"); } }

		public static TimeSpan ExternalConfigsUpdater_TaskInterval { get { return GetTimeSpan("ExternalConfigsUpdater_TaskInterval"); } }
		public static TimeSpan ExternalConfigsUpdater_TaskStartDelay { get { return GetTimeSpan("ExternalConfigsUpdater_TaskStartDelay"); } }

		public static TimeSpan DbStatisticsService_TaskInterval { get { return GetTimeSpan("DbStatisticsService_TaskInterval"); } }
		public static TimeSpan DbStatisticsService_TaskStartDelay { get { return GetTimeSpan("DbStatisticsService_TaskStartDelay"); } }

		/// <summary>
		/// These three properties read keys named BackupStorageService_SendToCloud_*, not keys
		/// matching the property names.
		/// </summary>
		public static TimeSpan BackupStorageService_CreateBackupAndSendToCloud_TaskInterval { get { return GetTimeSpan("BackupStorageService_SendToCloud_TaskInterval"); } }
		public static TimeSpan BackupStorageService_CreateBackupAndSendToCloud_TaskStartDelay { get { return GetTimeSpan("BackupStorageService_SendToCloud_TaskStartDelay"); } }
		public static TimeSpan BackupStorageService_CreateBackupAndSendToCloud_TaskStartDelayRndRange { get { return GetTimeSpan("BackupStorageService_SendToCloud_TaskStartDelayRndRange"); } }

		public static TimeSpan BackupStorageService_CreateLocalBackup_TaskAtTime { get { return GetTimeSpan("BackupStorageService_CreateLocalBackup_TaskAtTime"); } }

		public static TimeSpan TenderPlan20EISUpdater_TaskAtTime { get { return GetTimeSpan("TenderPlan20EISUpdater_TaskAtTime"); } }
		public static TimeSpan TenderPlan20EISUpdater_TaskAtTimeRndRange { get { return GetTimeSpan("TenderPlan20EISUpdater_TaskAtTimeRndRange"); } }


		public static string LicenseCheckerUrl => ConfigurationManager.AppSettings["LicenseCheckerUrl"];

		[Obsolete("Используйте методы GetProxy/SetProxy")]
		public static ProxySettings ProxySettings
		{
			// Returns null when the key is absent, and ProxySettings.Empty when the stored text
			// does not parse.
			get
			{
				var str = ConfigurationManager.AppSettings[OldProxyKeyName];
				if (str == null)
					return null;
				ProxySettings proxySettings;
				return ProxySettings.TryParse(str, out proxySettings)
						? proxySettings
						: Costs.Настройки.ProxySettings.Empty;
			}
			// Removes the key and adds the serialized value only when it is not null, so assigning
			// null deletes the key. It then saves modified entries to the executable's config file
			// and refreshes appSettings so later reads see the change.
			set
			{
				var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
				var setting = config.AppSettings.Settings;
				setting.Remove(OldProxyKeyName);
				if(value != null)
					setting.Add(OldProxyKeyName, value.Serialize());
				config.Save(ConfigurationSaveMode.Modified);
				ConfigurationManager.RefreshSection(config.AppSettings.SectionInformation.Name);
			}
		}

		/// <summary>
		/// TimeSpan.Parse throws ArgumentNullException for a missing key and FormatException for
		/// bad text. For example, "01:30:00" gives 1 hour 30 minutes and "2.00:00:00" gives 2 days.
		/// </summary>
		private static TimeSpan GetTimeSpan(string name)
		{
			var strVal = ConfigurationManager.AppSettings[name];
			return TimeSpan.Parse(strVal);
		}
	}
}
