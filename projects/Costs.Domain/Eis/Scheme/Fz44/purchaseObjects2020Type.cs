using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
	public class purchaseObjects2020Type
	{
		private purchaseObjects2020TypePurchaseObject[] purchaseObjectField;
		private string totalSumField;
		private string totalSumCurrencyField;

		[System.Xml.Serialization.XmlElementAttribute("purchaseObject")]
		public purchaseObjects2020TypePurchaseObject[] purchaseObject
		{
			get
			{
				return this.purchaseObjectField;
			}
			set
			{
				this.purchaseObjectField = value;
			}
		}

		public string totalSum
		{
			get
			{
				return this.totalSumField;
			}
			set
			{
				this.totalSumField = value;
			}
		}

		public string totalSumCurrency
		{
			get
			{
				return this.totalSumCurrencyField;
			}
			set
			{
				this.totalSumCurrencyField = value;
			}
		}
	}
}
