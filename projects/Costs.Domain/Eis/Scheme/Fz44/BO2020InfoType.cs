namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class BO2020InfoType {
        private System.DateTime BODateField;

        private string BONumberField;

        /// <remarks/>
        public System.DateTime BODate {
            get {
                return this.BODateField;
            }
            set {
                this.BODateField = value;
            }
        }

        /// <remarks/>
        public string BONumber {
            get {
                return this.BONumberField;
            }
            set {
                this.BONumberField = value;
            }
        }

    }
}
