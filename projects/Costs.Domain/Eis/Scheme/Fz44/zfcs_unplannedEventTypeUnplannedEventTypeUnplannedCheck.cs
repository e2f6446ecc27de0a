namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_unplannedEventTypeUnplannedEventTypeUnplannedCheck {
        
        private zfcs_inspectionTypeType inspectionTypeField;
        
        private System.DateTime receiptInfoDateField;
        
        private bool receiptInfoDateFieldSpecified;
        
        private zfcs_unplannedEventEventLinkType eventLinkField;
        
        public zfcs_inspectionTypeType inspectionType {
            get {
                return this.inspectionTypeField;
            }
            set {
                this.inspectionTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime receiptInfoDate {
            get {
                return this.receiptInfoDateField;
            }
            set {
                this.receiptInfoDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool receiptInfoDateSpecified {
            get {
                return this.receiptInfoDateFieldSpecified;
            }
            set {
                this.receiptInfoDateFieldSpecified = value;
            }
        }
        
        public zfcs_unplannedEventEventLinkType eventLink {
            get {
                return this.eventLinkField;
            }
            set {
                this.eventLinkField = value;
            }
        }
    }
}
