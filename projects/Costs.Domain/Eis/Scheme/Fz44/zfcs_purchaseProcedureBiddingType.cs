namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_purchaseProcedureBiddingType {

        private System.DateTime dateField;

        /// <remarks/>
        public System.DateTime date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }

        private string addInfoField;

        /// <remarks/>
        public string addInfo {
            get {
                return this.addInfoField;
            }
            set {
                this.addInfoField = value;
            }
        }

        private string placeField;

        /// <remarks/>
        public string place {
            get {
                return this.placeField;
            }
            set {
                this.placeField = value;
            }
        }
    }
}
