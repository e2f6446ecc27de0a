namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseNoticeAEDataType : purchaseNoticeNonISBaseType {
        
        private electronicPlaceInfoType electronicPlaceInfoField;
        
        private System.DateTime auctionTimeField;
        
        private System.DateTime applExamPeriodTimeField;
        
        private System.DateTime submissionCloseDateTimeField;
        
        private bool submissionCloseDateTimeFieldSpecified;
        
        private System.DateTime publicationPlannedDateField;
        
        private bool publicationPlannedDateFieldSpecified;
        
        private string examinationPlaceField;
        
        private System.DateTime examinationDateTimeField;
        
        private bool examinationDateTimeFieldSpecified;
        
        private System.DateTime summingupTimeField;
        
        private bool summingupTimeFieldSpecified;
        
        private string summingupPlaceField;
        
        public electronicPlaceInfoType electronicPlaceInfo {
            get {
                return this.electronicPlaceInfoField;
            }
            set {
                this.electronicPlaceInfoField = value;
            }
        }
        
        public System.DateTime auctionTime {
            get {
                return this.auctionTimeField;
            }
            set {
                this.auctionTimeField = value;
            }
        }
        
        public System.DateTime applExamPeriodTime {
            get {
                return this.applExamPeriodTimeField;
            }
            set {
                this.applExamPeriodTimeField = value;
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
        
        public string examinationPlace {
            get {
                return this.examinationPlaceField;
            }
            set {
                this.examinationPlaceField = value;
            }
        }
        
        public System.DateTime examinationDateTime {
            get {
                return this.examinationDateTimeField;
            }
            set {
                this.examinationDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool examinationDateTimeSpecified {
            get {
                return this.examinationDateTimeFieldSpecified;
            }
            set {
                this.examinationDateTimeFieldSpecified = value;
            }
        }
        
        public System.DateTime summingupTime {
            get {
                return this.summingupTimeField;
            }
            set {
                this.summingupTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summingupTimeSpecified {
            get {
                return this.summingupTimeFieldSpecified;
            }
            set {
                this.summingupTimeFieldSpecified = value;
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
