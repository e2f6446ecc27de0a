namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public class baseExtendFieldType {
        
        private string integrCodeField;
        
        private string descriptionField;
        
        private extendFieldType typeField;
        
        private fieldValueType valueField;
        
        public string integrCode {
            get {
                return this.integrCodeField;
            }
            set {
                this.integrCodeField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public extendFieldType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public fieldValueType value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
