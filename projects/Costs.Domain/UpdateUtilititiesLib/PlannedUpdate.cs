/*
 * Holds a scheduled installation date and the version to install.
 */
using System;

namespace Costs.UpdateUtilititiesLib
{
	public class PlannedUpdate
	{
		public DateTime InstallationDate { get; set; }

		public VersionSerializable UpdateVersion { get; set; }
	}
}
