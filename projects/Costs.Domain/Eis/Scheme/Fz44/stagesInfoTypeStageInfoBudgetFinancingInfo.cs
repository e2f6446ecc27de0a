namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class stagesInfoTypeStageInfoBudgetFinancingInfo {
        private string KBKField;

        private financeResourcesType1 paymentYearInfoField;


        /// <remarks/>
        public string KBK {
            get {
                return this.KBKField;
            }
            set {
                this.KBKField = value;
            }
        }

        /// <remarks/>
        public financeResourcesType1 paymentYearInfo {
            get {
                return this.paymentYearInfoField;
            }
            set {
                this.paymentYearInfoField = value;
            }
        }

    }
}
