namespace Costs.Eis.Scheme.Fz44 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_unplannedCheckCheckedObjectTypeCheckedOrderOrder {
        
        private string notificationNumberField;
        
        private zfcs_unplannedCheckCheckedObjectTypeCheckedOrderOrderLots lotsField;
        
        public string notificationNumber {
            get {
                return this.notificationNumberField;
            }
            set {
                this.notificationNumberField = value;
            }
        }
        
        public zfcs_unplannedCheckCheckedObjectTypeCheckedOrderOrderLots lots {
            get {
                return this.lotsField;
            }
            set {
                this.lotsField = value;
            }
        }
    }
}
