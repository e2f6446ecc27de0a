using System.Configuration;

namespace Costs.SyncUtility.Properties
{
	/// <summary>
	/// The utility's per-user settings: the last backup file chosen.
	/// </summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string LastFileName
		{
			get { return (string)this["LastFileName"]; }
			set { this["LastFileName"] = value; }
		}
	}
}
