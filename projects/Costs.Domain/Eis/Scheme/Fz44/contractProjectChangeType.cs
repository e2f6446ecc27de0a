namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class contractProjectChangeType : contractProjectCommonType {
        
        private contractProjectChangeTypeCommonInfo commonInfoField;
        
        private contractRequirementDocType requirementsInfoField;
        
        private contractProjectFileType[] contractProjectFilesInfoField;
        
        private contractProjectChangeTypeElectronicContractInfo electronicContractInfoField;
        
        private contractProjectFileType[] approvalAttachmentsInfoField;
        
        private contractProjectChangeTypeChangeInfo changeInfoField;
        
        private modificationType1 modificationInfoField;
        
        private extPrintFormType extPrintFormInfoField;
        
        private contractProjectChangeTypePrintFormFieldsInfo printFormFieldsInfoField;
        
        /// <remarks/>
        public contractProjectChangeTypeCommonInfo commonInfo {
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
        public contractProjectChangeTypeElectronicContractInfo electronicContractInfo {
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
        public contractProjectChangeTypeChangeInfo changeInfo {
            get {
                return this.changeInfoField;
            }
            set {
                this.changeInfoField = value;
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
        public contractProjectChangeTypePrintFormFieldsInfo printFormFieldsInfo {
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
    public partial class contractProjectChangeTypeCommonInfo : commonInfoType {
        
        private System.DateTime docDirectDTField;
        
        private bool docDirectDTFieldSpecified;
        
        private bool contractIsNotPlaceByActField;
        
        private bool contractIsNotPlaceByActFieldSpecified;
        
        public contractProjectChangeTypeCommonInfo() {
            this.contractIsNotPlaceByActField = true;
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
    public partial class contractProjectChangeTypeElectronicContractInfo {
        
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
    public partial class contractProjectChangeTypeChangeInfo {
        
        private object itemField;
        
        private ItemChoiceType88 itemElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("notAcceptedreasonDocInfo", typeof(attachmentListType))]
        [System.Xml.Serialization.XmlElementAttribute("partlyAcceptedreasonDocInfo", typeof(attachmentListType))]
        [System.Xml.Serialization.XmlElementAttribute("totallyAccepted", typeof(bool))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType88 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
    public partial class attachmentListType {
        
        private attachmentType[] attachmentInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("attachmentInfo")]
        public attachmentType[] attachmentInfo {
            get {
                return this.attachmentInfoField;
            }
            set {
                this.attachmentInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class contractProjectChangeTypePrintFormFieldsInfo {
        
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
