namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class extendTableColumnType {
        
        private int colIndexField;
        
        private extendFieldType colTypeField;
        
        private string integrCodeField;
        
        private tableColumnValueType valueField;
        
        /// <remarks/>
        public int colIndex {
            get {
                return this.colIndexField;
            }
            set {
                this.colIndexField = value;
            }
        }
        
        /// <remarks/>
        public extendFieldType colType {
            get {
                return this.colTypeField;
            }
            set {
                this.colTypeField = value;
            }
        }
        
        /// <remarks/>
        public string integrCode {
            get {
                return this.integrCodeField;
            }
            set {
                this.integrCodeField = value;
            }
        }
        
        /// <remarks/>
        public tableColumnValueType value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
