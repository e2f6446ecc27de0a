using System;
using MySqlConnector;

namespace Costs.DbConnectivity
{
	/// <summary>
	/// Merges saved connection settings into the connection string from the application
	/// configuration.
	/// </summary>
	public class CostsConnectionStringTransformer
	{
		private readonly CostsDbConnectionSettings settings;

		public CostsConnectionStringTransformer(CostsDbConnectionSettings settings)
		{
			this.settings = settings;
		}

		public string ApplySettingsToConnectionString(string cs)
		{
//			1. If "OverrideConnectionString" is set then use it as is and ignore all of the below.
//			2. Parse connection string (From App.config)
//			3. Replace individual properties IF they are set (Server, Database, User, Password, Port)

			if (!string.IsNullOrWhiteSpace(settings.OverrideConnectionString))
				return settings.OverrideConnectionString.Trim();

			// false keeps the password from the base string so it survives into the result.
			var css = new MySqlConnectionStringBuilder(cs);

			// Only non-empty values override, so a blank field in the file inherits the base
			// value.
			if (!string.IsNullOrEmpty(settings.Server))
				css.Server = settings.Server;

			if (settings.Port.HasValue)
				css.Port = (uint) settings.Port.Value;

			if (!string.IsNullOrEmpty(settings.Database))
				css.Database = settings.Database;

			if (!string.IsNullOrEmpty(settings.User))
				css.UserID = settings.User;

			if (!string.IsNullOrEmpty(settings.Password))
				css.Password = settings.Password;

			// true keeps the password in the output; this string is used to connect.
			return css.GetConnectionString(true);
		}

		public static string HidePassword(string connectionString)
		{
			var css = new MySqlConnectionStringBuilder(connectionString);
			// false drops the password, so the result is suitable for logs.
			return css.GetConnectionString(false);
		}

		public static CostsDbConnectionSettings MakeSettings(string connectionString)
		{
			var css = new MySqlConnectionStringBuilder(connectionString);

			// The user and password are left out, so a first-run settings file holds no
			// credentials.
			var sett = new CostsDbConnectionSettings()
			{
				Database = css.Database,
				Port = css.Port,
				Server = css.Server
			};

			return sett;
		}
	}
}
