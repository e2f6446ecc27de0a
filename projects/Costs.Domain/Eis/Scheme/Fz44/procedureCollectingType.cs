namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class procedureCollectingType {
        private System.DateTime startDTField;

        private string placeField;

        private string orderField;

        private System.DateTime endDTField;


        /// <remarks/>
        public System.DateTime startDT {
            get {
                return this.startDTField;
            }
            set {
                this.startDTField = value;
            }
        }

        /// <remarks/>
        public string place {
            get {
                return this.placeField;
            }
            set {
                this.placeField = value;
            }
        }

        /// <remarks/>
        public string order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }

        /// <remarks/>
        public System.DateTime endDT {
            get {
                return this.endDTField;
            }
            set {
                this.endDTField = value;
            }
        }

    }
}
