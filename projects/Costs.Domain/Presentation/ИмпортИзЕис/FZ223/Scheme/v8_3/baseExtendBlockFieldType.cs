namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(orderClauseExtendBlockFieldType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(protocolExtendBlockFieldType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(noticeExtendBlockFieldType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public abstract partial class baseExtendBlockFieldType {
        
        private baseExtendFieldType[] extendFieldField;
        
        [System.Xml.Serialization.XmlElementAttribute("extendField")]
        public baseExtendFieldType[] extendField {
            get {
                return this.extendFieldField;
            }
            set {
                this.extendFieldField = value;
            }
        }
    }
}
