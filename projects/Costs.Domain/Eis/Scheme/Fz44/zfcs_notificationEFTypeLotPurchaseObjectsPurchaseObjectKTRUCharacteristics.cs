namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEFTypeLotPurchaseObjectsPurchaseObjectKTRUCharacteristics {

        private zfcs_tenderPlan2017RefKtruCharacteristicType[] characteristicsUsingReferenceInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("characteristicsUsingReferenceInfo")]
        public zfcs_tenderPlan2017RefKtruCharacteristicType[] characteristicsUsingReferenceInfo {
            get {
                return this.characteristicsUsingReferenceInfoField;
            }
            set {
                this.characteristicsUsingReferenceInfoField = value;
            }
        }

        private zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristicsUsingTextFormField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("characteristicsUsingTextForm")]
        public zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristicsUsingTextForm {
            get {
                return this.characteristicsUsingTextFormField;
            }
            set {
                this.characteristicsUsingTextFormField = value;
            }
        }

        private string addCharacteristicInfoReasonField;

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
