namespace ApplicationsConstants
{
	/// <summary>
	/// Сведения о собранном приложении
	/// </summary>
	public static class CostsApp
	{
		/// <summary>
		/// Версия приложения
		/// </summary>
		public const string Version = Costs.VersionInfo.VersionInfo.Version;

		/// <summary>
		/// Коммит, из которого собрано приложение
		/// </summary>
		public const string GitVersion = Costs.VersionInfo.VersionInfo.CommitHash;
	}
}
