namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class counterpartyForPayingPenaltiesAndTaxesTypePayingPenaltiesInfo {
        private string regNumField;

        private string consRegistryNumField;

        private string innField;

        private string kppField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://zakupki.gov.ru/oos/base/1")]
        public string regNum {
            get {
                return this.regNumField;
            }
            set {
                this.regNumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://zakupki.gov.ru/oos/base/1")]
        public string consRegistryNum {
            get {
                return this.consRegistryNumField;
            }
            set {
                this.consRegistryNumField = value;
            }
        }

        /// <remarks/>
        public string inn {
            get {
                return this.innField;
            }
            set {
                this.innField = value;
            }
        }

        /// <remarks/>
        public string kpp {
            get {
                return this.kppField;
            }
            set {
                this.kppField = value;
            }
        }
    }
}
