namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_purchaseProcedureContractingType {
        private string contractingTermField;

        private string evadeConditionsField;

        /// <remarks/>
        public string contractingTerm {
            get {
                return this.contractingTermField;
            }
            set {
                this.contractingTermField = value;
            }
        }

        /// <remarks/>
        public string evadeConditions {
            get {
                return this.evadeConditionsField;
            }
            set {
                this.evadeConditionsField = value;
            }
        }

    }
}
