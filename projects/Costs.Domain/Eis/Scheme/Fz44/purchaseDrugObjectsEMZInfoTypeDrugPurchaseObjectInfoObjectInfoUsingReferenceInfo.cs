/*
 * Wraps the reference-based description of a drug purchase object in two optional parts. drugsInfo
 * holds at most one of drugInfo or drugInterchangeInfo, and mustSpecifyDrugPackage carries a
 * reason text. Both are reference fields, so a part left null is not written and a missing element
 * reads back as null. Nothing here requires either part to be present.
 */
namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    [Serializable]
    public class purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfo
    {

        private purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfo drugsInfoField;

        /// <summary>
        /// Its presence is visible in the XML even when its reason text is null, because an object
        /// with no set members is still written as an empty element.
        /// </summary>
        private purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoMustSpecifyDrugPackage mustSpecifyDrugPackageField;

        /// <remarks/>
        public purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfo drugsInfo
        {
            get
            {
                return this.drugsInfoField;
            }
            set
            {
                this.drugsInfoField = value;
            }
        }

        /// <remarks/>
        public purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoMustSpecifyDrugPackage mustSpecifyDrugPackage
        {
            get
            {
                return this.mustSpecifyDrugPackageField;
            }
            set
            {
                this.mustSpecifyDrugPackageField = value;
            }
        }
    }
}
