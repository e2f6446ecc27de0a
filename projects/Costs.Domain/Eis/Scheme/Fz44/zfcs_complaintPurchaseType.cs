namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_complaintPurchaseType {
        
        private string purchaseNumberField;
        
        private zfcs_complaintPurchaseTypeLots lotsField;
        
        private string purchaseCodeField;
        
        private string[] purchaseCodesField;
        
        private string purchaseNameField;
        
        private System.DateTime purchasePlacingDateField;
        
        private bool purchasePlacingDateFieldSpecified;
        
        private zfcs_placingWayType placingWayField;
        
        public string purchaseNumber {
            get {
                return this.purchaseNumberField;
            }
            set {
                this.purchaseNumberField = value;
            }
        }
        
        public zfcs_complaintPurchaseTypeLots lots {
            get {
                return this.lotsField;
            }
            set {
                this.lotsField = value;
            }
        }
        
        public string purchaseCode {
            get {
                return this.purchaseCodeField;
            }
            set {
                this.purchaseCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("purchaseCode", IsNullable=false)]
        public string[] purchaseCodes {
            get {
                return this.purchaseCodesField;
            }
            set {
                this.purchaseCodesField = value;
            }
        }
        
        public string purchaseName {
            get {
                return this.purchaseNameField;
            }
            set {
                this.purchaseNameField = value;
            }
        }
        
        public System.DateTime purchasePlacingDate {
            get {
                return this.purchasePlacingDateField;
            }
            set {
                this.purchasePlacingDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchasePlacingDateSpecified {
            get {
                return this.purchasePlacingDateFieldSpecified;
            }
            set {
                this.purchasePlacingDateFieldSpecified = value;
            }
        }
        
        public zfcs_placingWayType placingWay {
            get {
                return this.placingWayField;
            }
            set {
                this.placingWayField = value;
            }
        }
    }
}
