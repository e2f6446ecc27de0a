using System;

namespace Costs.UpdateUtilititiesLib
{
	/// <summary>
	/// Версия приложения, взятая из <see cref="Costs.VersionInfo.VersionInfo.Version"/>.
	/// </summary>
	public static class VersionHelper
	{
		public static Version ApplicationVersion { get; } = new Version(Costs.VersionInfo.VersionInfo.Version);
	}
}
