namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
    public partial class manualCharacteristicWithSidsType {
        private manualCharacteristicWithSidsTypeName nameField;

        private string typeField;

        private string characteristicsFillingInstructionField;

        private string valuesField;

        /// <remarks/>
        public manualCharacteristicWithSidsTypeName name {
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
        public string characteristicsFillingInstruction {
            get {
                return this.characteristicsFillingInstructionField;
            }
            set {
                this.characteristicsFillingInstructionField = value;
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
