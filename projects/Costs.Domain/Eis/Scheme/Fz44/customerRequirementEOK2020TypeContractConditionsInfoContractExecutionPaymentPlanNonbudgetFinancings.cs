using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
	public class customerRequirementEOK2020TypeContractConditionsInfoContractExecutionPaymentPlanNonbudgetFinancings
	{
		private int currentYearField;
		private financeResourcesType1 nonbudgetFinancingField;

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
