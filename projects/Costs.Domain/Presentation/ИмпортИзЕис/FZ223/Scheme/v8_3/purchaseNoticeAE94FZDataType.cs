namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseNoticeAE94FZDataType : purchaseNoticeNonISBaseType {
        
        private electronicPlaceInfoType electronicPlaceInfoField;
        
        private System.DateTime auctionTimeField;
        
        private string applExamPlaceField;
        
        private System.DateTime applExamPeriodTimeField;
        
        private System.DateTime submissionCloseDateTimeField;
        
        private bool submissionCloseDateTimeFieldSpecified;
        
        private System.DateTime publicationPlannedDateField;
        
        private bool publicationPlannedDateFieldSpecified;
        
        private System.DateTime considerationSecondPartDateField;
        
        private string summingupPlaceField;
        
        private System.DateTime summingupDateField;
        
        private bool summingupDateFieldSpecified;
        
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
        
        public string applExamPlace {
            get {
                return this.applExamPlaceField;
            }
            set {
                this.applExamPlaceField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime considerationSecondPartDate {
            get {
                return this.considerationSecondPartDateField;
            }
            set {
                this.considerationSecondPartDateField = value;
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
    }
}
