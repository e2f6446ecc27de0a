using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
	public class customerRequirementEOK2020TypeContractConditionsInfo
	{
		private maxPriceInfoType maxPriceInfoField;
		private string maxPriceCurrencyField;
		private bool mustPublicDiscussionField;
		private publicDiscussionInfoType publicDiscussionInfoField;
		private customerRequirementEOK2020TypeContractConditionsInfoAdvancePaymentSum advancePaymentSumField;
		private customerRequirementEOK2020TypeContractConditionsInfoIKZInfo iKZInfoField;
		private tenderPlan2020InfoType tenderPlan2020InfoField;
		private customerRequirementEOK2020TypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlanField;
		private BO2020InfoType bOInfoField;
		private customerRequirementEOK2020TypeContractConditionsInfoDeliveryPlacesInfo deliveryPlacesInfoField;
		private string deliveryTermField;
		private string oneSideRejectionSt95Field;
		private bool isOneSideRejectionSt95Field;
		private bool isOneSideRejectionSt95FieldSpecified;
		private bool isExecutionStagesTermsField;
		private bool isExecutionStagesTermsFieldSpecified;

		public maxPriceInfoType maxPriceInfo
		{
			get
			{
				return this.maxPriceInfoField;
			}
			set
			{
				this.maxPriceInfoField = value;
			}
		}

		public string maxPriceCurrency
		{
			get
			{
				return this.maxPriceCurrencyField;
			}
			set
			{
				this.maxPriceCurrencyField = value;
			}
		}

		public bool mustPublicDiscussion
		{
			get
			{
				return this.mustPublicDiscussionField;
			}
			set
			{
				this.mustPublicDiscussionField = value;
			}
		}

		public publicDiscussionInfoType publicDiscussionInfo
		{
			get
			{
				return this.publicDiscussionInfoField;
			}
			set
			{
				this.publicDiscussionInfoField = value;
			}
		}

		public customerRequirementEOK2020TypeContractConditionsInfoAdvancePaymentSum advancePaymentSum
		{
			get
			{
				return this.advancePaymentSumField;
			}
			set
			{
				this.advancePaymentSumField = value;
			}
		}

		public customerRequirementEOK2020TypeContractConditionsInfoIKZInfo IKZInfo
		{
			get
			{
				return this.iKZInfoField;
			}
			set
			{
				this.iKZInfoField = value;
			}
		}

		public tenderPlan2020InfoType tenderPlan2020Info
		{
			get
			{
				return this.tenderPlan2020InfoField;
			}
			set
			{
				this.tenderPlan2020InfoField = value;
			}
		}

		public customerRequirementEOK2020TypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlan
		{
			get
			{
				return this.contractExecutionPaymentPlanField;
			}
			set
			{
				this.contractExecutionPaymentPlanField = value;
			}
		}

		public BO2020InfoType BOInfo
		{
			get
			{
				return this.bOInfoField;
			}
			set
			{
				this.bOInfoField = value;
			}
		}

		public customerRequirementEOK2020TypeContractConditionsInfoDeliveryPlacesInfo deliveryPlacesInfo
		{
			get
			{
				return this.deliveryPlacesInfoField;
			}
			set
			{
				this.deliveryPlacesInfoField = value;
			}
		}

		public string deliveryTerm
		{
			get
			{
				return this.deliveryTermField;
			}
			set
			{
				this.deliveryTermField = value;
			}
		}

		public string oneSideRejectionSt95
		{
			get
			{
				return this.oneSideRejectionSt95Field;
			}
			set
			{
				this.oneSideRejectionSt95Field = value;
			}
		}

		public bool isOneSideRejectionSt95
		{
			get
			{
				return this.isOneSideRejectionSt95Field;
			}
			set
			{
				this.isOneSideRejectionSt95Field = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool isOneSideRejectionSt95Specified
		{
			get
			{
				return this.isOneSideRejectionSt95FieldSpecified;
			}
			set
			{
				this.isOneSideRejectionSt95FieldSpecified = value;
			}
		}

		public bool isExecutionStagesTerms
		{
			get
			{
				return this.isExecutionStagesTermsField;
			}
			set
			{
				this.isExecutionStagesTermsField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool isExecutionStagesTermsSpecified
		{
			get
			{
				return this.isExecutionStagesTermsFieldSpecified;
			}
			set
			{
				this.isExecutionStagesTermsFieldSpecified = value;
			}
		}
	}
}
