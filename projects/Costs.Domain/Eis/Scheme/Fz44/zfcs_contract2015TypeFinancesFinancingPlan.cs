namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeFinancesFinancingPlan {
        private zfcs_contract2015TypeFinancesFinancingPlanFinanceSource financeSourceField;

        private zfcs_contract2015TypeFinancesFinancingPlanStages[] stagesField;

        /// <remarks/>
        public zfcs_contract2015TypeFinancesFinancingPlanFinanceSource financeSource {
            get {
                return this.financeSourceField;
            }
            set {
                this.financeSourceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stages")]
        public zfcs_contract2015TypeFinancesFinancingPlanStages[] stages {
            get {
                return this.stagesField;
            }
            set {
                this.stagesField = value;
            }
        }

    }
}
