/*
 * Plain data record pairing an organization name with a license guid and a time value.
 */
using System;

namespace Costs.Server.Licensing
{
	public class BlackListItem
	{
		public string Organization { get; set; }
		public Guid LicenseGuid { get; set; }
		public DateTime TimeToBrokeLicense { get; set; }
	}
}
