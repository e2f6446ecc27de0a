using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
	public class purchaseObjects2020TypePurchaseObjectKTRU : KTRURef
	{
		private purchaseObjects2020TypePurchaseObjectKTRUCharacteristics characteristicsField;
		private OKPD2Ref oKPD2Field;

		public purchaseObjects2020TypePurchaseObjectKTRUCharacteristics characteristics
		{
			get
			{
				return this.characteristicsField;
			}
			set
			{
				this.characteristicsField = value;
			}
		}

		public OKPD2Ref OKPD2
		{
			get
			{
				return this.oKPD2Field;
			}
			set
			{
				this.oKPD2Field = value;
			}
		}
	}
}
