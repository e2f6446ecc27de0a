namespace Costs.Eis.Scheme.Fz44 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_positionTradeNameTypeManufacturerInfo {
        
        private zfcs_OKSMRef manufacturerOKSMField;
        
        private string manufacturerAdressField;
        
        private string manufacturerNameField;
        
        /// <remarks/>
        public zfcs_OKSMRef manufacturerOKSM {
            get {
                return this.manufacturerOKSMField;
            }
            set {
                this.manufacturerOKSMField = value;
            }
        }
        
        /// <remarks/>
        public string manufacturerAdress {
            get {
                return this.manufacturerAdressField;
            }
            set {
                this.manufacturerAdressField = value;
            }
        }
        
        /// <remarks/>
        public string manufacturerName {
            get {
                return this.manufacturerNameField;
            }
            set {
                this.manufacturerNameField = value;
            }
        }
    }
}
