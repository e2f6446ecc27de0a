namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class contractProjectType : contractProjectCommonType {
        
        private contractProjectTypeCommonInfo commonInfoField;
        
        private contractRequirementDocType requirementsInfoField;
        
        private contractProjectFileType[] contractProjectFilesInfoField;
        
        private contractProjectTypeElectronicContractInfo electronicContractInfoField;
        
        private contractProjectFileType[] approvalAttachmentsInfoField;
        
        private modificationType1 modificationInfoField;
        
        private extPrintFormType extPrintFormInfoField;
        
        private contractProjectTypePrintFormFieldsInfo printFormFieldsInfoField;
        
        /// <remarks/>
        public contractProjectTypeCommonInfo commonInfo {
            get {
                return this.commonInfoField;
            }
            set {
                this.commonInfoField = value;
            }
        }
        
        /// <remarks/>
        public contractRequirementDocType requirementsInfo {
            get {
                return this.requirementsInfoField;
            }
            set {
                this.requirementsInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("contractProjectFileInfo", IsNullable=false)]
        public contractProjectFileType[] contractProjectFilesInfo {
            get {
                return this.contractProjectFilesInfoField;
            }
            set {
                this.contractProjectFilesInfoField = value;
            }
        }
        
        /// <remarks/>
        public contractProjectTypeElectronicContractInfo electronicContractInfo {
            get {
                return this.electronicContractInfoField;
            }
            set {
                this.electronicContractInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attachmentInfo", IsNullable=false)]
        public contractProjectFileType[] approvalAttachmentsInfo {
            get {
                return this.approvalAttachmentsInfoField;
            }
            set {
                this.approvalAttachmentsInfoField = value;
            }
        }
        
        /// <remarks/>
        public modificationType1 modificationInfo {
            get {
                return this.modificationInfoField;
            }
            set {
                this.modificationInfoField = value;
            }
        }
        
        /// <remarks/>
        public extPrintFormType extPrintFormInfo {
            get {
                return this.extPrintFormInfoField;
            }
            set {
                this.extPrintFormInfoField = value;
            }
        }
        
        /// <remarks/>
        public contractProjectTypePrintFormFieldsInfo printFormFieldsInfo {
            get {
                return this.printFormFieldsInfoField;
            }
            set {
                this.printFormFieldsInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class contractProjectTypeCommonInfo {
        
        private string numberField;
        
        private string docNumberField;
        
        private System.DateTime publishDTInEISField;
        
        private bool publishDTInEISFieldSpecified;
        
        private string hrefField;
        
        private System.DateTime docDirectDTField;
        
        private bool docDirectDTFieldSpecified;
        
        private bool contractIsNotPlaceByActField;
        
        private bool contractIsNotPlaceByActFieldSpecified;
        
        public contractProjectTypeCommonInfo() {
            this.contractIsNotPlaceByActField = true;
        }
        
        /// <remarks/>
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        /// <remarks/>
        public string docNumber {
            get {
                return this.docNumberField;
            }
            set {
                this.docNumberField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime publishDTInEIS {
            get {
                return this.publishDTInEISField;
            }
            set {
                this.publishDTInEISField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishDTInEISSpecified {
            get {
                return this.publishDTInEISFieldSpecified;
            }
            set {
                this.publishDTInEISFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime docDirectDT {
            get {
                return this.docDirectDTField;
            }
            set {
                this.docDirectDTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool docDirectDTSpecified {
            get {
                return this.docDirectDTFieldSpecified;
            }
            set {
                this.docDirectDTFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool contractIsNotPlaceByAct {
            get {
                return this.contractIsNotPlaceByActField;
            }
            set {
                this.contractIsNotPlaceByActField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractIsNotPlaceByActSpecified {
            get {
                return this.contractIsNotPlaceByActFieldSpecified;
            }
            set {
                this.contractIsNotPlaceByActFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class contractProjectTypeElectronicContractInfo {
        
        private contractProjectFileType printFormInfoField;
        
        private attachmentType printFormHTMLInfoField;
        
        private contractProjectFileType[] attachmentsInfoField;
        
        /// <remarks/>
        public contractProjectFileType printFormInfo {
            get {
                return this.printFormInfoField;
            }
            set {
                this.printFormInfoField = value;
            }
        }
        
        /// <remarks/>
        public attachmentType printFormHTMLInfo {
            get {
                return this.printFormHTMLInfoField;
            }
            set {
                this.printFormHTMLInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attachmentInfo", IsNullable=false)]
        public contractProjectFileType[] attachmentsInfo {
            get {
                return this.attachmentsInfoField;
            }
            set {
                this.attachmentsInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class contractProjectTypePrintFormFieldsInfo {
        
        private bool isControlP1Ch5St99Field;
        
        private bool isControlP1Ch5St99FieldSpecified;
        
        /// <remarks/>
        public bool isControlP1Ch5St99 {
            get {
                return this.isControlP1Ch5St99Field;
            }
            set {
                this.isControlP1Ch5St99Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isControlP1Ch5St99Specified {
            get {
                return this.isControlP1Ch5St99FieldSpecified;
            }
            set {
                this.isControlP1Ch5St99FieldSpecified = value;
            }
        }
    }
}
