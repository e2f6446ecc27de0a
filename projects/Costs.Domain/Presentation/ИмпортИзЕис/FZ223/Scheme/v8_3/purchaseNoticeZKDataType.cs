namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseNoticeZKDataType : purchaseNoticeNonISBaseType {
        
        private System.DateTime quotationExaminationTimeField;
        
        private string quotationExaminationPlaceField;
        
        private string quotationExaminationOrderField;
        
        private string quotationFormField;
        
        private System.DateTime submissionCloseDateTimeField;
        
        private bool submissionCloseDateTimeFieldSpecified;
        
        private System.DateTime publicationPlannedDateField;
        
        private bool publicationPlannedDateFieldSpecified;
        
        private System.DateTime summingupDateField;
        
        private bool summingupDateFieldSpecified;
        
        private string summingupPlaceField;
        
        public System.DateTime quotationExaminationTime {
            get {
                return this.quotationExaminationTimeField;
            }
            set {
                this.quotationExaminationTimeField = value;
            }
        }
        
        public string quotationExaminationPlace {
            get {
                return this.quotationExaminationPlaceField;
            }
            set {
                this.quotationExaminationPlaceField = value;
            }
        }
        
        public string quotationExaminationOrder {
            get {
                return this.quotationExaminationOrderField;
            }
            set {
                this.quotationExaminationOrderField = value;
            }
        }
        
        public string quotationForm {
            get {
                return this.quotationFormField;
            }
            set {
                this.quotationFormField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool submissionCloseDateTimeSpecified {
            get {
                return this.submissionCloseDateTimeFieldSpecified;
            }
            set {
                this.submissionCloseDateTimeFieldSpecified = value;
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
        public System.DateTime summingupDate {
            get {
                return this.summingupDateField;
            }
            set {
                this.summingupDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summingupDateSpecified {
            get {
                return this.summingupDateFieldSpecified;
            }
            set {
                this.summingupDateFieldSpecified = value;
            }
        }
        
        public string summingupPlace {
            get {
                return this.summingupPlaceField;
            }
            set {
                this.summingupPlaceField = value;
            }
        }
    }
}
