namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class notificationEZK2020TypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo {

        private purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo[] drugPurchaseObjectInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("drugPurchaseObjectInfo")]
        public purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo[] drugPurchaseObjectInfo {
            get {
                return this.drugPurchaseObjectInfoField;
            }
            set {
                this.drugPurchaseObjectInfoField = value;
            }
        }

        private bool quantityUndefinedField;

        /// <remarks/>
        public bool quantityUndefined {
            get {
                return this.quantityUndefinedField;
            }
            set {
                this.quantityUndefinedField = value;
            }
        }

        private bool quantityUndefinedSpecifiedField;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantityUndefinedSpecified {
            get {
                return this.quantityUndefinedSpecifiedField;
            }
            set {
                this.quantityUndefinedSpecifiedField = value;
            }
        }
    }
}
