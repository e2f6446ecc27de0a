namespace Costs.Eis.Scheme.Scheme223.Current
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseProtocolDataTypeTemplateStructure {
        
        private purchaseProtocolDataTypeTemplateStructureLevel[] levelField;
        
        private string[] hiddenProtocolFieldsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("level")]
        public purchaseProtocolDataTypeTemplateStructureLevel[] level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("code", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public string[] hiddenProtocolFields {
            get {
                return this.hiddenProtocolFieldsField;
            }
            set {
                this.hiddenProtocolFieldsField = value;
            }
        }
    }
}
