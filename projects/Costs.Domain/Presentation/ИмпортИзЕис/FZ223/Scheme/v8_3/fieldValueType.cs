namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class fieldValueType {
        
        private object itemField;
        
        private ItemChoiceType2 itemElementNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("attachments", typeof(documentListType))]
        [System.Xml.Serialization.XmlElementAttribute("boolean", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("date", typeof(System.DateTime), DataType="date")]
        [System.Xml.Serialization.XmlElementAttribute("dateTime", typeof(System.DateTime))]
        [System.Xml.Serialization.XmlElementAttribute("integer", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("nsi", typeof(fieldValueTypeNsi))]
        [System.Xml.Serialization.XmlElementAttribute("number", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("string", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("table", typeof(fieldValueTypeTable))]
        [System.Xml.Serialization.XmlElementAttribute("text", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("url", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType2 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class fieldValueTypeNsi {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("currency", typeof(currencyType))]
        [System.Xml.Serialization.XmlElementAttribute("okdp", typeof(okdpProductType))]
        [System.Xml.Serialization.XmlElementAttribute("okei", typeof(okeiProductType))]
        [System.Xml.Serialization.XmlElementAttribute("okpd2", typeof(okpd2ProductType))]
        [System.Xml.Serialization.XmlElementAttribute("okved", typeof(okvedProductType))]
        [System.Xml.Serialization.XmlElementAttribute("okved2", typeof(okved2ProductType))]
        public object Item {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class fieldValueTypeTable {
        
        private extendTableColumnType[][] rowsField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("column", IsNullable=false, NestingLevel=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false, NestingLevel=0)]
        public extendTableColumnType[][] rows {
            get {
                return this.rowsField;
            }
            set {
                this.rowsField = value;
            }
        }
    }
}
