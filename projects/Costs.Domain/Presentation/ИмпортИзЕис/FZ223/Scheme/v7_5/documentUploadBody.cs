namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    using System.Xml.Serialization;
    
    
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
}
