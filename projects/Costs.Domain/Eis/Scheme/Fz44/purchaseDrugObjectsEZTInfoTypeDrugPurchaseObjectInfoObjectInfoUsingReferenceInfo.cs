namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfo {
        private purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfo drugsInfoField;

        private purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoMustSpecifyDrugPackage mustSpecifyDrugPackageField;

        /// <remarks/>
        public purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfo drugsInfo {
            get {
                return this.drugsInfoField;
            }
            set {
                this.drugsInfoField = value;
            }
        }

        /// <remarks/>
        public purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoMustSpecifyDrugPackage mustSpecifyDrugPackage {
            get {
                return this.mustSpecifyDrugPackageField;
            }
            set {
                this.mustSpecifyDrugPackageField = value;
            }
        }

    }
}
