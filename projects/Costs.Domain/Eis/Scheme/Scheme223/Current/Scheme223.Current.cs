namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/guarantee/1")]
    public partial class customer {
        
        private string regNumField;
        
        private string fullNameField;
        
        private string postAddressField;
        
        private string factAddressField;
        
        private string iNNField;
        
        private string kPPField;
        
        private string locationField;
        
        private legalForm legalFormField;
        
        private subjectRF subjectRFField;
        
        private OKTMO oKTMOField;
        
        private System.DateTime registrationDateField;
        
        private bool registrationDateFieldSpecified;
        
        private string iKOField;
        
        /// <remarks/>
        public string regNum {
            get {
                return this.regNumField;
            }
            set {
                this.regNumField = value;
            }
        }
        
        /// <remarks/>
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        /// <remarks/>
        public string postAddress {
            get {
                return this.postAddressField;
            }
            set {
                this.postAddressField = value;
            }
        }
        
        /// <remarks/>
        public string factAddress {
            get {
                return this.factAddressField;
            }
            set {
                this.factAddressField = value;
            }
        }
        
        /// <remarks/>
        public string INN {
            get {
                return this.iNNField;
            }
            set {
                this.iNNField = value;
            }
        }
        
        /// <remarks/>
        public string KPP {
            get {
                return this.kPPField;
            }
            set {
                this.kPPField = value;
            }
        }
        
        /// <remarks/>
        public string location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        /// <remarks/>
        public legalForm legalForm {
            get {
                return this.legalFormField;
            }
            set {
                this.legalFormField = value;
            }
        }
        
        /// <remarks/>
        public subjectRF subjectRF {
            get {
                return this.subjectRFField;
            }
            set {
                this.subjectRFField = value;
            }
        }
        
        /// <remarks/>
        public OKTMO OKTMO {
            get {
                return this.oKTMOField;
            }
            set {
                this.oKTMOField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime registrationDate {
            get {
                return this.registrationDateField;
            }
            set {
                this.registrationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registrationDateSpecified {
            get {
                return this.registrationDateFieldSpecified;
            }
            set {
                this.registrationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string IKO {
            get {
                return this.iKOField;
            }
            set {
                this.iKOField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/guarantee/1")]
    public partial class refusalInfo {
        
        private System.DateTime docDateField;
        
        private System.DateTime provideGuaranteeDateField;
        
        private string docNumberField;
        
        private refusal223Reason[] refusalReasonsField;
        
        /// <remarks/>
        public System.DateTime docDate {
            get {
                return this.docDateField;
            }
            set {
                this.docDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime provideGuaranteeDate {
            get {
                return this.provideGuaranteeDateField;
            }
            set {
                this.provideGuaranteeDateField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public refusal223Reason[] refusalReasons {
            get {
                return this.refusalReasonsField;
            }
            set {
                this.refusalReasonsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/guarantee/1")]
    public partial class responsibleOrg {
        
        private string regNumField;
        
        private string iNNField;
        
        private string kPPField;
        
        private string oGRNField;
        
        private string consRegistryNumField;
        
        private string fullNameField;
        
        /// <remarks/>
        public string regNum {
            get {
                return this.regNumField;
            }
            set {
                this.regNumField = value;
            }
        }
        
        /// <remarks/>
        public string INN {
            get {
                return this.iNNField;
            }
            set {
                this.iNNField = value;
            }
        }
        
        /// <remarks/>
        public string KPP {
            get {
                return this.kPPField;
            }
            set {
                this.kPPField = value;
            }
        }
        
        /// <remarks/>
        public string OGRN {
            get {
                return this.oGRNField;
            }
            set {
                this.oGRNField = value;
            }
        }
        
        /// <remarks/>
        public string consRegistryNum {
            get {
                return this.consRegistryNumField;
            }
            set {
                this.consRegistryNumField = value;
            }
        }
        
        /// <remarks/>
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class documentUploadBody {
        
        private documentUploadBaseData itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("changeRequirementsDocumentUpload", typeof(documentUploadBodyChangeRequirementsDocumentUpload))]
        [System.Xml.Serialization.XmlElementAttribute("contractCancellationDocumentUpload", typeof(documentUploadBodyContractCancellationDocumentUpload))]
        [System.Xml.Serialization.XmlElementAttribute("contractCompletionDocumentUpload", typeof(documentUploadBodyContractCompletionDocumentUpload))]
        [System.Xml.Serialization.XmlElementAttribute("contractDocumentUpload", typeof(documentUploadBodyContractDocumentUpload))]
        [System.Xml.Serialization.XmlElementAttribute("explanationDocumentUpload", typeof(documentUploadBodyExplanationDocumentUpload))]
        [System.Xml.Serialization.XmlElementAttribute("explanationRequestDocumentUpload", typeof(documentUploadBodyExplanationRequestDocumentUpload))]
        [System.Xml.Serialization.XmlElementAttribute("noticeDocumentUpload", typeof(documentUploadBodyNoticeDocumentUpload))]
        [System.Xml.Serialization.XmlElementAttribute("orderClauseDocumentUpload", typeof(documentUploadBodyOrderClauseDocumentUpload))]
        [System.Xml.Serialization.XmlElementAttribute("protocolDocumentUpload", typeof(documentUploadBodyProtocolDocumentUpload))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseContractAccountDocumentUpload", typeof(documentUploadBodyPurchaseContractAccountDocumentUpload))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseContractDocumentUpload", typeof(documentUploadBodyPurchaseContractDocumentUpload))]
        [System.Xml.Serialization.XmlElementAttribute("purchasePlanDocumentUpload", typeof(documentUploadBodyPurchasePlanDocumentUpload))]
        [System.Xml.Serialization.XmlElementAttribute("purchasePlanProjectDocumentUpload", typeof(documentUploadBodyPurchasePlanProjectDocumentUpload))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseRejectionDocumentUpload", typeof(documentUploadBodyPurchaseRejectionDocumentUpload))]
        public documentUploadBaseData Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public abstract partial class documentUploadBaseData {
        
        private string guidField;
        
        private string entityGuidField;
        
        private customerInfoType placerField;
        
        private string additionalDocumentsCountField;
        
        private string documentNumberField;
        
        private documentType documentField;
        
        /// <remarks/>
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        /// <remarks/>
        public string entityGuid {
            get {
                return this.entityGuidField;
            }
            set {
                this.entityGuidField = value;
            }
        }
        
        /// <remarks/>
        public customerInfoType placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string additionalDocumentsCount {
            get {
                return this.additionalDocumentsCountField;
            }
            set {
                this.additionalDocumentsCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string documentNumber {
            get {
                return this.documentNumberField;
            }
            set {
                this.documentNumberField = value;
            }
        }
        
        /// <remarks/>
        public documentType document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class confirmationBody {
        
        private string refguidField;
        
        private resultType resultField;
        
        private itemResultType[] itemResultsField;
        
        private violationType[] violationsField;
        
        private string refFileNameField;
        
        private string messageIdField;
        
        /// <remarks/>
        public string refguid {
            get {
                return this.refguidField;
            }
            set {
                this.refguidField = value;
            }
        }
        
        /// <remarks/>
        public resultType result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("itemResult", IsNullable=false)]
        public itemResultType[] itemResults {
            get {
                return this.itemResultsField;
            }
            set {
                this.itemResultsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("violation", IsNullable=false)]
        public violationType[] violations {
            get {
                return this.violationsField;
            }
            set {
                this.violationsField = value;
            }
        }
        
        /// <remarks/>
        public string refFileName {
            get {
                return this.refFileNameField;
            }
            set {
                this.refFileNameField = value;
            }
        }
        
        /// <remarks/>
        public string messageId {
            get {
                return this.messageIdField;
            }
            set {
                this.messageIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class itemResultType {
        
        private string refguidField;
        
        private string entityGuidField;
        
        private resultType resultField;
        
        private violationType[] violationsField;
        
        private string urlField;
        
        /// <remarks/>
        public string refguid {
            get {
                return this.refguidField;
            }
            set {
                this.refguidField = value;
            }
        }
        
        /// <remarks/>
        public string entityGuid {
            get {
                return this.entityGuidField;
            }
            set {
                this.entityGuidField = value;
            }
        }
        
        /// <remarks/>
        public resultType result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("violation", IsNullable=false)]
        public violationType[] violations {
            get {
                return this.violationsField;
            }
            set {
                this.violationsField = value;
            }
        }
        
        /// <remarks/>
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }
}
