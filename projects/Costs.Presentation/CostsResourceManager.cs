/*
 * Holds display strings and contact details as settable properties. Only SpravkaURL is filled in
 * by the constructor, from UrlHelper with LinkType.SPRAVKA, and every other property stays null
 * until a caller assigns it.
 */
using Costs.Controls;
using Costs.NetUtils;

namespace Costs.Presentation
{
    public class CostsResourceManager
    {
        public CostsResourceManager()
        {
            SpravkaURL = UrlHelper.GetUrlString(LinkType.SPRAVKA);
        }
        public string LicenseRequestForm_ProductName { get; set; }
        public string LicenseRequestForm_Developer { get; set; }
        public string LicenseRequestForm_SiteCaption { get; set; }
        public string LicenseRequestForm_SiteURL { get; set; }
        public string LicenseRequestForm_EmailCaption { get; set; }

        public string LicenseRequestForm_Email { get; set; }
        public string ImportWizardForm_Title { get; set; }
        public string ImportWizardForm_Caption { get; set; }
        public string Phone { get; set; }
        public string SiteURL { get; set; }
        public string SpravkaURL { get; set; }
        public string Email { get; set; }
    }
}
