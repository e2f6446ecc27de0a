using MySqlConnector;

namespace Costs.DbConnectivity
{
	/// <summary>
	/// Строка подключения с паролем или без него (для журналов).
	/// </summary>
	public static class MySqlConnectionStringBuilderExtensions
	{
		public static string GetConnectionString(this MySqlConnectionStringBuilder builder, bool includePassword)
		{
			if (includePassword)
				return builder.ConnectionString;

			var copy = new MySqlConnectionStringBuilder(builder.ConnectionString);
			copy.Remove("Password");
			return copy.ConnectionString;
		}
	}
}
