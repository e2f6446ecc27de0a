namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseNoticeDataType : purchaseNoticeDataBaseType {
        
        private electronicPlaceInfoType electronicPlaceInfoField;
        
        private purchaseNoticeDataTypePlacingProcedure placingProcedureField;
        
        private System.DateTime submissionCloseDateTimeField;
        
        private bool submissionCloseDateTimeFieldSpecified;
        
        private System.DateTime publicationPlannedDateField;
        
        private bool publicationPlannedDateFieldSpecified;
        
        private long templateVersionField;
        
        private bool templateVersionFieldSpecified;
        
        private purchaseNoticeDataTypeLevel[] templateStructureField;
        
        private noticeExtendBlockFieldType[] extendFieldsField;
        
        private lotTypeIS[] lotsField;
        
        public electronicPlaceInfoType electronicPlaceInfo {
            get {
                return this.electronicPlaceInfoField;
            }
            set {
                this.electronicPlaceInfoField = value;
            }
        }
        
        public purchaseNoticeDataTypePlacingProcedure placingProcedure {
            get {
                return this.placingProcedureField;
            }
            set {
                this.placingProcedureField = value;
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
        
        public long templateVersion {
            get {
                return this.templateVersionField;
            }
            set {
                this.templateVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool templateVersionSpecified {
            get {
                return this.templateVersionFieldSpecified;
            }
            set {
                this.templateVersionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("level", IsNullable=false)]
        public purchaseNoticeDataTypeLevel[] templateStructure {
            get {
                return this.templateStructureField;
            }
            set {
                this.templateStructureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("noticeExtendField", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public noticeExtendBlockFieldType[] extendFields {
            get {
                return this.extendFieldsField;
            }
            set {
                this.extendFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("lot", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public lotTypeIS[] lots {
            get {
                return this.lotsField;
            }
            set {
                this.lotsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public class electronicPlaceInfoType {
        
        private string nameField;
        
        private string urlField;
        
        private long electronicPlaceIdField;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        public long electronicPlaceId {
            get {
                return this.electronicPlaceIdField;
            }
            set {
                this.electronicPlaceIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseNoticeDataTypePlacingProcedure {
        
        private string examinationPlaceField;
        
        private System.DateTime examinationDateTimeField;
        
        private bool examinationDateTimeFieldSpecified;
        
        private System.DateTime summingupDateTimeField;
        
        private string summingupPlaceField;
        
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
        
        public System.DateTime summingupDateTime {
            get {
                return this.summingupDateTimeField;
            }
            set {
                this.summingupDateTimeField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseNoticeDataTypeLevel {
        
        private noticeTemplateFieldLevelType tabLevelField;
        
        private templateStructureTabType[] tabField;
        
        public noticeTemplateFieldLevelType tabLevel {
            get {
                return this.tabLevelField;
            }
            set {
                this.tabLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tab")]
        public templateStructureTabType[] tab {
            get {
                return this.tabField;
            }
            set {
                this.tabField = value;
            }
        }
    }
}
