namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/webRequest/1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    public partial class planVersionsDataResponseBody {
        
        private string refguidField;
        
        private resultType resultField;
        
        private planVersionsDataType bodyField;
        
        private violationType[] violationsField;
        
        /// <remarks/>
        public string refguid {
            get {
                return this.refguidField;
            }
            set {
                this.refguidField = value;
            }
        }
        
        /// <remarks/>
        public resultType result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        public planVersionsDataType body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("violation", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public violationType[] violations {
            get {
                return this.violationsField;
            }
            set {
                this.violationsField = value;
            }
        }
    }
}
