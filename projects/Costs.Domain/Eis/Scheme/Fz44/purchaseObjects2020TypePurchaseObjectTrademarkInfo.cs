namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
    public partial class purchaseObjects2020TypePurchaseObjectTrademarkInfo {
        private string trademarkField;

        private bool isEquivalentDeliveryAllowedField;

        private bool isEquivalentDeliveryAllowedFieldSpecified;


        /// <remarks/>
        public string trademark {
            get {
                return this.trademarkField;
            }
            set {
                this.trademarkField = value;
            }
        }

        /// <remarks/>
        public bool isEquivalentDeliveryAllowed {
            get {
                return this.isEquivalentDeliveryAllowedField;
            }
            set {
                this.isEquivalentDeliveryAllowedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEquivalentDeliveryAllowedSpecified {
            get {
                return this.isEquivalentDeliveryAllowedFieldSpecified;
            }
            set {
                this.isEquivalentDeliveryAllowedFieldSpecified = value;
            }
        }

    }
}
