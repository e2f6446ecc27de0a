namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractSignType {

        private System.DateTime signDateField;

        private string numberField;

        private bool idSpecifiedField;

        private long idField;

        /// <remarks/>
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idSpecifiedField;
            }
            set {
                this.idSpecifiedField = value;
            }
        }

        /// <remarks/>
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }

        /// <remarks/>
        public System.DateTime signDate {
            get {
                return this.signDateField;
            }
            set {
                this.signDateField = value;
            }
        }


        private zfcs_contractSignTypeFoundation foundationField;

        /// <remarks/>
        public zfcs_contractSignTypeFoundation foundation {
            get {
                return this.foundationField;
            }
            set {
                this.foundationField = value;
            }
        }
    }
}
