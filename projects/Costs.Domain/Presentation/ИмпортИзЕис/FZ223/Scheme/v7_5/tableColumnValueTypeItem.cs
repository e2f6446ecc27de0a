namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class tableColumnValueType {
        
        private object itemField;
        
        private ItemChoiceType1 itemElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("attachments", typeof(documentListType))]
        [System.Xml.Serialization.XmlElementAttribute("boolean", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("date", typeof(System.DateTime), DataType="date")]
        [System.Xml.Serialization.XmlElementAttribute("dateTime", typeof(System.DateTime))]
        [System.Xml.Serialization.XmlElementAttribute("integer", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("nsi", typeof(tableColumnValueTypeNsi))]
        [System.Xml.Serialization.XmlElementAttribute("number", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("string", typeof(string))]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
}
