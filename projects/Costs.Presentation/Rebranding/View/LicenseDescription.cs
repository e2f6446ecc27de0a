/*
 * Plain data holder for license-screen texts, with the site and e-mail as URIs.
 */
using System;

namespace Costs.Presentation.Rebranding.View
{
	public class LicenseDescription
	{
		public string TitleTop { get; set; }

		public string TitleBottom { get; set; }

		public Uri EMail { get; set; }

		public Uri Site { get; set; }

		public string SiteCaption { get; set; }

		public string EMailCaption { get; set; }
	}
}
