/*
 * Static helpers for choosing updates. They build a changelog for a version range, pick the newest
 * release a license allows, and check that a recorded downloaded installer is still on disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Costs.Domain;
using Costs.ServerData;
using ApplicationsConstants;
using System.IO;

namespace Costs.UpdateUtilititiesLib
{
	public static class UpdateUtilities
	{
		public static string GetChangelog(IEnumerable<UpdateItem> items, string currentVersion, string upToVersion)
		{
			var ver = new Version(currentVersion);
			var up = new Version(upToVersion);
			// The range excludes the current version and includes the target. From 1.0.0 to 1.2.0,
			// items 1.1.0 and 1.2.0 are listed, newest first.
			var selectedItems = items.Where(x => x.Version > ver && x.Version <= up);
			var sb = new StringBuilder();
			foreach (var item in selectedItems.OrderByDescending(x => x.Version))
			{
				sb.AppendFormat("Версия {0}", item.Version);
				sb.AppendLine();
				foreach (var line in item.Changelog.Split('\n'))
				{
					// Each line is trimmed, blank lines are dropped, and a blank line separates
					// versions.
					var text = line.TrimEnd('\r').Trim();
					if (!string.IsNullOrEmpty(text))
					{
						sb.AppendFormat("{0}", text);
						sb.AppendLine();
					}
				}

				sb.AppendLine();
			}

			return sb.ToString();
		}

		public static UpdateItem GetNewOrCurrentUpdate(bool inEAP, string currentVersion, DateTime licenseUpdateExpirationDate, IEnumerable<UpdateItem> items)
		{
			var lastItem = GetLastAllowedVersion(inEAP, licenseUpdateExpirationDate, items);
			if (lastItem == null)
				return null;
			// A last allowed version equal to the current one is still returned, so the caller
			// gets the current item rather than null.
			if (lastItem.Version < new Version(currentVersion))
				return null;
			return lastItem;
		}

		public static UpdateItem GetLastAllowedVersion(bool inEAP, DateTime licenseUpdateExpirationDate, IEnumerable<UpdateItem> items)
		{
			if (items == null)
				return null;
			// Only the single newest EAP item counts as EAP. With EAP items 2.0 and 2.1, a caller
			// not in EAP may still get 2.0.
			var eapItem = items.Where(x => x.EAP).OrderByDescending(x => x.Version).FirstOrDefault();
			return items
				.Where(x => x.Date <= licenseUpdateExpirationDate && (!IsEap(x) || inEAP))
				.OrderByDescending(x => x.Version).FirstOrDefault();

			bool IsEap(UpdateItem x)
			{
				if (eapItem == null)
					return false;
				return x == eapItem;
			}
		}

		public static bool CheckFile(DownloadedUpdateInfo updateInfo)
		{
			if (string.IsNullOrEmpty(updateInfo.DownloadedVersion))
				return false;
			if (string.IsNullOrEmpty(updateInfo.FileName))
				return false;
			var fileFullname = GetInstallersAbsolutePath(updateInfo.FileName);
			var fileInfo = new FileInfo(fileFullname);
			if (!fileInfo.Exists)
				return false;

			// The file's last write time must be within 30 seconds of the recorded time; otherwise
			// it is treated as not being the recorded download.
			if (Math.Abs((fileInfo.LastWriteTime - updateInfo.FileTime).TotalSeconds) > 30)
				return false;
			return true;
		}

		public static string GetInstallersAbsolutePath(string fileName)
		{
			return Path.Combine(CostsPaths.UpdateInstallersDir, fileName);
		}
	}
}
