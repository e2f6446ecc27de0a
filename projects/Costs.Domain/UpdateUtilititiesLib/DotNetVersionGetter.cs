using System;
using Costs.Statistic.Статистика;

namespace Costs.UpdateUtilititiesLib
{
	/// <summary>
	/// Версия среды исполнения .NET, на которой запущено приложение, для статистики запуска.
	/// </summary>
	public static class DotNetVersionGetter
	{
		public static string Version => GetVersion(EnvironmentStamp.Get45PlusReleaseKeyFromRegistry());

		/// <summary>
		/// Release из реестра в номер версии .NET Framework; без него (например, под Mono) - версия CLR.
		/// </summary>
		public static string GetVersion(int release)
		{
			if (release >= 528040) return "4.8";
			if (release >= 461808) return "4.7.2";
			if (release >= 461308) return "4.7.1";
			if (release >= 460798) return "4.7";
			if (release >= 394802) return "4.6.2";
			if (release >= 394254) return "4.6.1";
			if (release >= 393295) return "4.6";
			if (release >= 379893) return "4.5.2";
			if (release >= 378675) return "4.5.1";
			if (release >= 378389) return "4.5";
			var mono = Type.GetType("Mono.Runtime");
			return (mono != null ? "Mono " : "CLR ") + Environment.Version;
		}
	}
}
