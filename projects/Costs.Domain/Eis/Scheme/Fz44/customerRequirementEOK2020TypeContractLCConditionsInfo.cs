using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
	public class customerRequirementEOK2020TypeContractLCConditionsInfo
	{
		private string priceField;
		private string servicePriceField;

		public string price
		{
			get
			{
				return this.priceField;
			}
			set
			{
				this.priceField = value;
			}
		}

		public string servicePrice
		{
			get
			{
				return this.servicePriceField;
			}
			set
			{
				this.servicePriceField = value;
			}
		}
	}
}
