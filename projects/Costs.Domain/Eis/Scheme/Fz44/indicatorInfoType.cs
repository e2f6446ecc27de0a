namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class indicatorInfoType {
        private bool sIdSpecifiedField;

        private long sIdField;

        private string addInfoField;

        private string nameField;

        private decimal valueField;

        /// <remarks/>
        public bool sIdSpecified {
            get {
                return this.sIdSpecifiedField;
            }
            set {
                this.sIdSpecifiedField = value;
            }
        }

        /// <remarks/>
        public long sId {
            get {
                return this.sIdField;
            }
            set {
                this.sIdField = value;
            }
        }

        /// <remarks/>
        public string addInfo {
            get {
                return this.addInfoField;
            }
            set {
                this.addInfoField = value;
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

        /// <remarks/>
        public decimal value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

    }
}
