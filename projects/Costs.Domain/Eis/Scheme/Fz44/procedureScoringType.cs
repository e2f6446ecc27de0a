namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class procedureScoringType {


        private System.DateTime firstPartsDTField;

        /// <remarks/>
        public System.DateTime firstPartsDT {
            get {
                return this.firstPartsDTField;
            }
            set {
                this.firstPartsDTField = value;
            }
        }

        private System.DateTime secondPartsDTField;

        /// <remarks/>
        public System.DateTime secondPartsDT {
            get {
                return this.secondPartsDTField;
            }
            set {
                this.secondPartsDTField = value;
            }
        }

        private System.DateTime finalOfferDateField;

        /// <remarks/>
        public System.DateTime finalOfferDate {
            get {
                return this.finalOfferDateField;
            }
            set {
                this.finalOfferDateField = value;
            }
        }
    }
}
