namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_bankGuaranteeInfoTypePurchaseRequestEnsure {
        
        private string itemField;
        
        private ItemChoiceType9 itemElementNameField;
        
        private int lotNumberField;
        
        private bool lotNumberFieldSpecified;
        
        private bool mLotsField;
        
        private bool mLotsFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("notificationNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseNumber", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType9 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        public int lotNumber {
            get {
                return this.lotNumberField;
            }
            set {
                this.lotNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lotNumberSpecified {
            get {
                return this.lotNumberFieldSpecified;
            }
            set {
                this.lotNumberFieldSpecified = value;
            }
        }
        
        public bool mLots {
            get {
                return this.mLotsField;
            }
            set {
                this.mLotsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mLotsSpecified {
            get {
                return this.mLotsFieldSpecified;
            }
            set {
                this.mLotsFieldSpecified = value;
            }
        }
    }
}
