namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public class customerRequirementEZT2020TypeContractConditionsInfoContractExecutionPaymentPlanNonbudgetFinancings
    {

        private int currentYearField;

        public int currentYear
        {
            get
            {
                return this.currentYearField;
            }
            set
            {
                this.currentYearField = value;
            }
        }

        private financeResourcesType1 nonbudgetFinancingField;

        public financeResourcesType1 nonbudgetFinancing
        {
            get
            {
                return this.nonbudgetFinancingField;
            }
            set
            {
                this.nonbudgetFinancingField = value;
            }
        }
    }
}
