namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/webRequest/1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    public partial class planVersionsDataType {
        
        private planVersionsDataTypePlanResult planResultField;

        private bool planResultFieldSpecified;
        
        private planVersionType[] versionsField;
        
        /// <remarks/>
        public planVersionsDataTypePlanResult planResult {
            get {
                return this.planResultField;
            }
            set {
                this.planResultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool planResultSpecified {
            get {
                return this.planResultFieldSpecified;
            }
            set {
                this.planResultFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("version", IsNullable=false)]
        public planVersionType[] versions {
            get {
                return this.versionsField;
            }
            set {
                this.versionsField = value;
            }
        }
    }
}
