namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/URTypes/1")]
    public partial class parContractProcedureUnilateralRefusalCancelType {
        
        private string lkpUuidField;
        
        private string uuidField;
        
        private string refusalLkpUuidField;
        
        private parContractProcedureUnilateralRefusalCancelTypeCommonInfo commonInfoField;
        
        private attachmentWithDSUidType[] noticeAttachmentsInfoField;
        
        private attachmentWithDSUidType[] attachmentsInfoField;
        
        private printFormWithDSUidType parPrintFormInfoField;
        
        private attachmentWithDSUidType parPrintFormHTMLInfoField;
        
        private withFirstPOAttorneyType powerOfAttorneyInfoField;
        
        private parContractProcedureUnilateralRefusalCancelTypePrintFormFieldsInfo printFormFieldsInfoField;
        
        private schemeVersionType schemeVersionField;
        
        public string lkpUuid {
            get {
                return this.lkpUuidField;
            }
            set {
                this.lkpUuidField = value;
            }
        }
        
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        public string refusalLkpUuid {
            get {
                return this.refusalLkpUuidField;
            }
            set {
                this.refusalLkpUuidField = value;
            }
        }
        
        public parContractProcedureUnilateralRefusalCancelTypeCommonInfo commonInfo {
            get {
                return this.commonInfoField;
            }
            set {
                this.commonInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachmentInfo", Namespace="http://zakupki.gov.ru/oos/common/1", IsNullable=false)]
        public attachmentWithDSUidType[] noticeAttachmentsInfo {
            get {
                return this.noticeAttachmentsInfoField;
            }
            set {
                this.noticeAttachmentsInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachmentInfo", Namespace="http://zakupki.gov.ru/oos/common/1", IsNullable=false)]
        public attachmentWithDSUidType[] attachmentsInfo {
            get {
                return this.attachmentsInfoField;
            }
            set {
                this.attachmentsInfoField = value;
            }
        }
        
        public printFormWithDSUidType parPrintFormInfo {
            get {
                return this.parPrintFormInfoField;
            }
            set {
                this.parPrintFormInfoField = value;
            }
        }
        
        public attachmentWithDSUidType parPrintFormHTMLInfo {
            get {
                return this.parPrintFormHTMLInfoField;
            }
            set {
                this.parPrintFormHTMLInfoField = value;
            }
        }
        
        public withFirstPOAttorneyType powerOfAttorneyInfo {
            get {
                return this.powerOfAttorneyInfoField;
            }
            set {
                this.powerOfAttorneyInfoField = value;
            }
        }
        
        public parContractProcedureUnilateralRefusalCancelTypePrintFormFieldsInfo printFormFieldsInfo {
            get {
                return this.printFormFieldsInfoField;
            }
            set {
                this.printFormFieldsInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public schemeVersionType schemeVersion {
            get {
                return this.schemeVersionField;
            }
            set {
                this.schemeVersionField = value;
            }
        }
    }
}
