namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseNoticeAESMBODataType : purchaseNoticeNonISBaseType {
        
        private System.DateTime considerationFirstPartDateField;
        
        private bool considerationFirstPartDateFieldSpecified;
        
        private string considerationFirstPartPlaceField;
        
        private string considerationFirstPartOrderField;
        
        private System.DateTime considerationSecondPartDateField;
        
        private string examinationPlaceField;
        
        private System.DateTime examinationDateTimeField;
        
        private bool examinationDateTimeFieldSpecified;
        
        private string auctionPlaceField;
        
        private System.DateTime auctionTimeField;
        
        private System.DateTime submissionCloseDateTimeField;
        
        private System.DateTime publicationPlannedDateField;
        
        private bool publicationPlannedDateFieldSpecified;
        
        private System.DateTime summingupDateField;
        
        private bool summingupDateFieldSpecified;
        
        private string summingupPlaceField;
        
        private documentRequirementType[] documentsRequirementField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime considerationFirstPartDate {
            get {
                return this.considerationFirstPartDateField;
            }
            set {
                this.considerationFirstPartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool considerationFirstPartDateSpecified {
            get {
                return this.considerationFirstPartDateFieldSpecified;
            }
            set {
                this.considerationFirstPartDateFieldSpecified = value;
            }
        }
        
        public string considerationFirstPartPlace {
            get {
                return this.considerationFirstPartPlaceField;
            }
            set {
                this.considerationFirstPartPlaceField = value;
            }
        }
        
        public string considerationFirstPartOrder {
            get {
                return this.considerationFirstPartOrderField;
            }
            set {
                this.considerationFirstPartOrderField = value;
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
        
        public string auctionPlace {
            get {
                return this.auctionPlaceField;
            }
            set {
                this.auctionPlaceField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("documentsRequirement")]
        public documentRequirementType[] documentsRequirement {
            get {
                return this.documentsRequirementField;
            }
            set {
                this.documentsRequirementField = value;
            }
        }
    }
}
