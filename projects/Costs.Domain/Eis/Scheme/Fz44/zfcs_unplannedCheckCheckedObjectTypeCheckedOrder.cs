namespace Costs.Eis.Scheme.Fz44 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_unplannedCheckCheckedObjectTypeCheckedOrder {
        
        private object itemField;
        
        private bool singleCustomerField;
        
        private bool singleCustomerFieldSpecified;
        
        private string infoField;
        
        private System.DateTime purchasePlacingDateField;
        
        private bool purchasePlacingDateFieldSpecified;
        
        private zfcs_placingWayType placingWayField;
        
        public zfcs_unplannedCheckCheckedObjectTypeCheckedOrder() {
            this.singleCustomerField = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("order", typeof(zfcs_unplannedCheckCheckedObjectTypeCheckedOrderOrder))]
        [System.Xml.Serialization.XmlElementAttribute("purchase", typeof(zfcs_unplannedCheckCheckedObjectTypeCheckedOrderPurchase))]
        [System.Xml.Serialization.XmlElementAttribute("singleCustomerPurchase", typeof(zfcs_unplannedCheckCheckedObjectTypeCheckedOrderSingleCustomerPurchase))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public bool singleCustomer {
            get {
                return this.singleCustomerField;
            }
            set {
                this.singleCustomerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool singleCustomerSpecified {
            get {
                return this.singleCustomerFieldSpecified;
            }
            set {
                this.singleCustomerFieldSpecified = value;
            }
        }
        
        public string info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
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
