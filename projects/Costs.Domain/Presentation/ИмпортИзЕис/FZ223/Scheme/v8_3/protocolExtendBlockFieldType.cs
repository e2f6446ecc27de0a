namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class protocolExtendBlockFieldType : baseExtendBlockFieldType {
        
        private templateFieldPositionType positionField;
        
        public templateFieldPositionType position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
    }
}
