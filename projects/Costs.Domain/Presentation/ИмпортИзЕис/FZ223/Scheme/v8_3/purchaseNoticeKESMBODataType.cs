namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseNoticeKESMBODataType : purchaseNoticeNonISBaseType {
        
        private System.DateTime envelopeOpeningTimeField;
        
        private bool envelopeOpeningTimeFieldSpecified;
        
        private System.DateTime summingupDateField;
        
        private System.DateTime submissionCloseDateTimeField;
        
        private System.DateTime publicationPlannedDateField;
        
        private bool publicationPlannedDateFieldSpecified;
        
        private System.DateTime considerationSecondPartDateField;
        
        private bool considerationSecondPartDateFieldSpecified;
        
        public System.DateTime envelopeOpeningTime {
            get {
                return this.envelopeOpeningTimeField;
            }
            set {
                this.envelopeOpeningTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool envelopeOpeningTimeSpecified {
            get {
                return this.envelopeOpeningTimeFieldSpecified;
            }
            set {
                this.envelopeOpeningTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime summingupDate {
            get {
                return this.summingupDateField;
            }
            set {
                this.summingupDateField = value;
            }
        }
        
        public System.DateTime submissionCloseDateTime {
            get {
                return this.submissionCloseDateTimeField;
            }
            set {
                this.submissionCloseDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime publicationPlannedDate {
            get {
                return this.publicationPlannedDateField;
            }
            set {
                this.publicationPlannedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationPlannedDateSpecified {
            get {
                return this.publicationPlannedDateFieldSpecified;
            }
            set {
                this.publicationPlannedDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime considerationSecondPartDate {
            get {
                return this.considerationSecondPartDateField;
            }
            set {
                this.considerationSecondPartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool considerationSecondPartDateSpecified {
            get {
                return this.considerationSecondPartDateFieldSpecified;
            }
            set {
                this.considerationSecondPartDateFieldSpecified = value;
            }
        }
    }
}
