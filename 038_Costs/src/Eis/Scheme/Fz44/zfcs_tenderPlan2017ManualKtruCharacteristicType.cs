namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_tenderPlan2017ManualKtruCharacteristicType {
        private zfcs_tenderPlan2017ManualKtruCharacteristicTypeName nameField;

        private string typeField;

        private string valuesField;

        /// <remarks/>
        public zfcs_tenderPlan2017ManualKtruCharacteristicTypeName name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        public string values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }

    }
}
