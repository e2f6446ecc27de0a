namespace Costs.Eis.Scheme.Fz44 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_positionTradeNameTypeTradeInfo {
        
        private string tradeCodeField;
        
        private string tradeNameField;
        
        /// <remarks/>
        public string tradeCode {
            get {
                return this.tradeCodeField;
            }
            set {
                this.tradeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string tradeName {
            get {
                return this.tradeNameField;
            }
            set {
                this.tradeNameField = value;
            }
        }
    }
}
