namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5
{

    /// <summary>
    /// Документы
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public class documentListType {
        
        private string totalDocumentsCountField;
        
        private string additionalDocumentsCountField;
        
        private documentListTypePrevDocument[] prevDocumentField;
        
        private documentType[] documentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string totalDocumentsCount {
            get {
                return this.totalDocumentsCountField;
            }
            set {
                this.totalDocumentsCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string additionalDocumentsCount {
            get {
                return this.additionalDocumentsCountField;
            }
            set {
                this.additionalDocumentsCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prevDocument")]
        public documentListTypePrevDocument[] prevDocument {
            get {
                return this.prevDocumentField;
            }
            set {
                this.prevDocumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("document")]
        public documentType[] document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
            }
        }
    }
}
