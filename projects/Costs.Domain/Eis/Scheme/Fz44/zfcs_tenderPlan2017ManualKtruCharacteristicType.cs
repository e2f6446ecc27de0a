namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_tenderPlan2017ManualKtruCharacteristicType {
        private string nameField;

        private ktruCharacteristicTypeType typeField;

        private zfcs_KTRUManualCharacteristicValueType[] valuesField;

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
        [System.Xml.Serialization.XmlArrayItemAttribute("value", IsNullable=false)]
        public zfcs_KTRUManualCharacteristicValueType[] values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }

    }
}
