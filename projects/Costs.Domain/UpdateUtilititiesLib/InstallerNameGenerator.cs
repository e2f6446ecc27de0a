using System;
using System.IO;
using ApplicationsConstants;

namespace Costs.UpdateUtilititiesLib
{
	public static class InstallerNameGenerator
	{
		public static string GetServerUpdateInstallerFileName(Version version)
		{
			return "EconomExpertUpdate-" + version.ToString(3) + ".exe";
		}

		public static string GetClientSetupInstallatorFileName(Version version, bool linux, bool x64 = false)
		{
			if (x64)
				throw new NotSupportedException();
			return !linux
				? $"clientsetup-{version.ToString(3)}.exe"
				: $"clientsetup-linux-{version.ToString(3)}.exe";
		}

		public static string GetClientUpdateInstallatorFileName(Version version, bool linux, string commit, bool x64 = false)
		{
			if (x64)
				throw new NotSupportedException();
			return !linux
				? $"clientupdate-{version.ToString(3)}-{commit}.exe"
				: $"clientupdate-linux-{version.ToString(3)}-{commit}.exe";
		}

		/// <summary>
		/// Keeps everything up to and including the last slash: a/b/c.exe gives a/b/. With no slash
		/// the base is empty, and GetFileName returns the whole string.
		/// </summary>
		public static string GetUpdateLinkBase(string url)
		{
			return url.Substring(0, (1 + url.LastIndexOf("/")));
		}

		public static string GetFileName(string url)
		{
			return url.Substring(1 + url.LastIndexOf("/"));
		}

		public static string GetServerUpdateFullFileName(Version ver)
		{
			var name = GetServerUpdateInstallerFileName(ver);
			return Path.Combine(CostsPaths.UpdateInstallersDir, name);
		}
	}
}
