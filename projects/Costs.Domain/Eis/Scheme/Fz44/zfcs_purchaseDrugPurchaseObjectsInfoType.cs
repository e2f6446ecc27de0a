namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_purchaseDrugPurchaseObjectsInfoType {
        private zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfo[] drugPurchaseObjectInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("drugPurchaseObjectInfo")]
        public zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfo[] drugPurchaseObjectInfo {
            get {
                return this.drugPurchaseObjectInfoField;
            }
            set {
                this.drugPurchaseObjectInfoField = value;
            }
        }

    }
}
