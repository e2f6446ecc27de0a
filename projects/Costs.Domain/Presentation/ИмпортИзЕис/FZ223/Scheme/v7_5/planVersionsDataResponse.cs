namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/webRequest/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://zakupki.gov.ru/223fz/webRequest/1", IsNullable=false)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    public partial class planVersionsDataResponse : packetType {
        
        private planVersionsDataResponseBody bodyField;
        
        /// <remarks/>
        public planVersionsDataResponseBody body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
    }
}
