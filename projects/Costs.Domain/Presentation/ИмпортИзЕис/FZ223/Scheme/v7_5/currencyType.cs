namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class currencyType : Costs.Eis.Scheme.SchemeInterfaces223.IcurrencyType {
        private string codeField;

        private string digitalCodeField;

        private string nameField;

        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        /// <remarks/>
        public string digitalCode {
            get {
                return this.digitalCodeField;
            }
            set {
                this.digitalCodeField = value;
            }
        }

        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

    }
}
