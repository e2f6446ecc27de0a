namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
    public partial class purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfo {
        private purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfo drugsInfoField;

        private purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoMustSpecifyDrugPackage mustSpecifyDrugPackageField;

        /// <remarks/>
        public purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfo drugsInfo {
            get {
                return this.drugsInfoField;
            }
            set {
                this.drugsInfoField = value;
            }
        }

        /// <remarks/>
        public purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoMustSpecifyDrugPackage mustSpecifyDrugPackage {
            get {
                return this.mustSpecifyDrugPackageField;
            }
            set {
                this.mustSpecifyDrugPackageField = value;
            }
        }

    }
}
