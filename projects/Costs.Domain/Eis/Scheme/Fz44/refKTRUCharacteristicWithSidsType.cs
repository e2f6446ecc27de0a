namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
    public partial class refKTRUCharacteristicWithSidsType {
        private string codeField;

        private string nameField;

        private ktruCharacteristicTypeType typeField;

        private ktruCharacteristicKindType kindField;

        private bool kindFieldSpecified;

        private KTRUCharacteristicValueWithSidsType[] valuesField;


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
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public ktruCharacteristicTypeType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        public ktruCharacteristicKindType kind {
            get {
                return this.kindField;
            }
            set {
                this.kindField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kindSpecified {
            get {
                return this.kindFieldSpecified;
            }
            set {
                this.kindFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("value", IsNullable=false)]
        public KTRUCharacteristicValueWithSidsType[] values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }

    }
}
