namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_nonbudgetFinancingsTypeNonbudgetFinancing {

        private string ItemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KOSGU", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.ItemField;
            }
            set {
                this.ItemField = value;
            }
        }

        private ItemChoiceType32 ItemElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType32 ItemElementName {
            get {
                return this.ItemElementNameField;
            }
            set {
                this.ItemElementNameField = value;
            }
        }

        private int yearField;

        /// <remarks/>
        public int year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
            }
        }

        private string sumField;

        /// <remarks/>
        public string sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
    }
}
