namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_unplannedEventTypeUnplannedEventTypeUnplannedSurvey {
        
        private zfcs_surveyType surveyTypeField;
        
        private bool surveyTypeFieldSpecified;
        
        private System.DateTime receiptInfoDateField;
        
        private bool receiptInfoDateFieldSpecified;
        
        private zfcs_unplannedEventEventLinkType eventLinkField;
        
        public zfcs_surveyType surveyType {
            get {
                return this.surveyTypeField;
            }
            set {
                this.surveyTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool surveyTypeSpecified {
            get {
                return this.surveyTypeFieldSpecified;
            }
            set {
                this.surveyTypeFieldSpecified = value;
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
