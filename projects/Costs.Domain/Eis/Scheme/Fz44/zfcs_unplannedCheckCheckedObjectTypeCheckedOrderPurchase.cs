namespace Costs.Eis.Scheme.Fz44 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_unplannedCheckCheckedObjectTypeCheckedOrderPurchase {
        
        private string purchaseNumberField;
        
        private zfcs_unplannedCheckCheckedObjectTypeCheckedOrderPurchaseLots lotsField;
        
        private string purchaseCodeField;
        
        private string[] purchaseCodesField;
        
        public string purchaseNumber {
            get {
                return this.purchaseNumberField;
            }
            set {
                this.purchaseNumberField = value;
            }
        }
        
        public zfcs_unplannedCheckCheckedObjectTypeCheckedOrderPurchaseLots lots {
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
    }
}
