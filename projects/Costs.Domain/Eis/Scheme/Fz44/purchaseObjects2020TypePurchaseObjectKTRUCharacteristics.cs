namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
    public partial class purchaseObjects2020TypePurchaseObjectKTRUCharacteristics {
        private purchaseObjects2020TypePurchaseObjectKTRUCharacteristicsCharacteristicsUsingReferenceInfo[] characteristicsUsingReferenceInfoField;

        private manualCharacteristicWithSidsType[] characteristicsUsingTextFormField;

        private string addCharacteristicInfoReasonField;


        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("characteristicsUsingReferenceInfo")]
        public purchaseObjects2020TypePurchaseObjectKTRUCharacteristicsCharacteristicsUsingReferenceInfo[] characteristicsUsingReferenceInfo {
            get {
                return this.characteristicsUsingReferenceInfoField;
            }
            set {
                this.characteristicsUsingReferenceInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("characteristicsUsingTextForm")]
        public manualCharacteristicWithSidsType[] characteristicsUsingTextForm {
            get {
                return this.characteristicsUsingTextFormField;
            }
            set {
                this.characteristicsUsingTextFormField = value;
            }
        }

        /// <remarks/>
        public string addCharacteristicInfoReason {
            get {
                return this.addCharacteristicInfoReasonField;
            }
            set {
                this.addCharacteristicInfoReasonField = value;
            }
        }

    }
}
