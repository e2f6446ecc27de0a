/*
 * Carries the specifyDrugPackageReason text inside mustSpecifyDrugPackage. A null reason omits
 * only the inner element, so the outer element is still written whenever this object is attached
 * to its parent.
 */
namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    [Serializable]
    public class purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoMustSpecifyDrugPackage
    {

        private string specifyDrugPackageReasonField;

        /// <remarks/>
        public string specifyDrugPackageReason
        {
            get
            {
                return this.specifyDrugPackageReasonField;
            }
            set
            {
                this.specifyDrugPackageReasonField = value;
            }
        }
    }
}
