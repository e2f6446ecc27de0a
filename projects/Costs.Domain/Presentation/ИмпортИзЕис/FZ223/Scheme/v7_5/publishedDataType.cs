namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/webRequest/1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    public partial class publishedDataType {
        
        private publishedDataTypeEtpResult etpResultField;

        private bool etpResultFieldSpecified;
        
        private itemType1[] itemsField;
        
        private byte[] zipEncodedDataField;
        
        /// <remarks/>
        public publishedDataTypeEtpResult etpResult {
            get {
                return this.etpResultField;
            }
            set {
                this.etpResultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool etpResultSpecified {
            get {
                return this.etpResultFieldSpecified;
            }
            set {
                this.etpResultFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public itemType1[] items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] zipEncodedData {
            get {
                return this.zipEncodedDataField;
            }
            set {
                this.zipEncodedDataField = value;
            }
        }
    }
}
