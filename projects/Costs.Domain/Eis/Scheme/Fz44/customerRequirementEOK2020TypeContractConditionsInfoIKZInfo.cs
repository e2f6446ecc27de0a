using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
	public class customerRequirementEOK2020TypeContractConditionsInfoIKZInfo
	{
		private string purchaseCodeField;
		private int publishYearField;
		private bool publishYearFieldSpecified;
		private tenderPlan2020OKPD2RefType oKPD2InfoField;
		private tenderPlan2020KVRRefType kVRInfoField;
		private string customerCodeField;
		private string purchaseNumberField;
		private string purchaseOrderNumberField;

		public string purchaseCode
		{
			get
			{
				return this.purchaseCodeField;
			}
			set
			{
				this.purchaseCodeField = value;
			}
		}

		public int publishYear
		{
			get
			{
				return this.publishYearField;
			}
			set
			{
				this.publishYearField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool publishYearSpecified
		{
			get
			{
				return this.publishYearFieldSpecified;
			}
			set
			{
				this.publishYearFieldSpecified = value;
			}
		}

		public tenderPlan2020OKPD2RefType OKPD2Info
		{
			get
			{
				return this.oKPD2InfoField;
			}
			set
			{
				this.oKPD2InfoField = value;
			}
		}

		public tenderPlan2020KVRRefType KVRInfo
		{
			get
			{
				return this.kVRInfoField;
			}
			set
			{
				this.kVRInfoField = value;
			}
		}

		public string customerCode
		{
			get
			{
				return this.customerCodeField;
			}
			set
			{
				this.customerCodeField = value;
			}
		}

		public string purchaseNumber
		{
			get
			{
				return this.purchaseNumberField;
			}
			set
			{
				this.purchaseNumberField = value;
			}
		}

		public string purchaseOrderNumber
		{
			get
			{
				return this.purchaseOrderNumberField;
			}
			set
			{
				this.purchaseOrderNumberField = value;
			}
		}
	}
}
