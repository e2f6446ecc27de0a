namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public class documentUploadBody {
        
        private documentUploadBaseData itemField;
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public abstract class documentUploadBaseData {
        
        private string guidField;
        
        private string entityGuidField;
        
        private customerInfoType placerField;
        
        private string additionalDocumentsCountField;
        
        private string documentNumberField;
        
        private documentType documentField;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public string entityGuid {
            get {
                return this.entityGuidField;
            }
            set {
                this.entityGuidField = value;
            }
        }
        
        public customerInfoType placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string additionalDocumentsCount {
            get {
                return this.additionalDocumentsCountField;
            }
            set {
                this.additionalDocumentsCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string documentNumber {
            get {
                return this.documentNumberField;
            }
            set {
                this.documentNumberField = value;
            }
        }
        
        public documentType document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
            }
        }
    }
}
