using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5
{
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/types/1")]
	[Serializable()]
	[DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	public class lotTypeLotData
	{
		
		private string subjectField;
		
		private object[] itemsField;
		
		private string orderPricingField;
		
		private deliveryPlaceType deliveryPlaceField;
		
		private lotItemListType lotItemsField;
		
		private bool forSmallOrMiddleField;
		
		private bool forSmallOrMiddleFieldSpecified;
		
		private bool excludePurchaseFromPlanField;
		
		private bool excludePurchaseFromPlanFieldSpecified;
		
		private bool subcontractorsRequirementField;
		
		private bool subcontractorsRequirementFieldSpecified;
		
		private bool ignoredPurchaseField;
		
		private bool ignoredPurchaseFieldSpecified;
		
		private purchaseCategory purchaseCategoryField;
		
		private bool centralizedField;
		
		private bool centralizedFieldSpecified;

		public string subject
		{
			get
			{
				return this.subjectField;
			}
			set
			{
				this.subjectField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("currency", typeof(currencyType))]
		[System.Xml.Serialization.XmlElementAttribute("initialSum", typeof(decimal))]
		[System.Xml.Serialization.XmlElementAttribute("initialSumInfo", typeof(string))]
		public object[] Items
		{
			get
			{
				return this.itemsField;
			}
			set
			{
				this.itemsField = value;
			}
		}
		
		public string orderPricing
		{
			get
			{
				return this.orderPricingField;
			}
			set
			{
				this.orderPricingField = value;
			}
		}
		
		public deliveryPlaceType deliveryPlace
		{
			get
			{
				return this.deliveryPlaceField;
			}
			set
			{
				this.deliveryPlaceField = value;
			}
		}
		
		public lotItemListType lotItems
		{
			get
			{
				return this.lotItemsField;
			}
			set
			{
				this.lotItemsField = value;
			}
		}
		
		public bool forSmallOrMiddle
		{
			get
			{
				return this.forSmallOrMiddleField;
			}
			set
			{
				this.forSmallOrMiddleField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool forSmallOrMiddleSpecified
		{
			get
			{
				return this.forSmallOrMiddleFieldSpecified;
			}
			set
			{
				this.forSmallOrMiddleFieldSpecified = value;
			}
		}
		
		public bool excludePurchaseFromPlan
		{
			get
			{
				return this.excludePurchaseFromPlanField;
			}
			set
			{
				this.excludePurchaseFromPlanField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool excludePurchaseFromPlanSpecified
		{
			get
			{
				return this.excludePurchaseFromPlanFieldSpecified;
			}
			set
			{
				this.excludePurchaseFromPlanFieldSpecified = value;
			}
		}
		
		public bool subcontractorsRequirement
		{
			get
			{
				return this.subcontractorsRequirementField;
			}
			set
			{
				this.subcontractorsRequirementField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool subcontractorsRequirementSpecified
		{
			get
			{
				return this.subcontractorsRequirementFieldSpecified;
			}
			set
			{
				this.subcontractorsRequirementFieldSpecified = value;
			}
		}
		
		public bool ignoredPurchase
		{
			get
			{
				return this.ignoredPurchaseField;
			}
			set
			{
				this.ignoredPurchaseField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ignoredPurchaseSpecified
		{
			get
			{
				return this.ignoredPurchaseFieldSpecified;
			}
			set
			{
				this.ignoredPurchaseFieldSpecified = value;
			}
		}
		
		public purchaseCategory purchaseCategory
		{
			get
			{
				return this.purchaseCategoryField;
			}
			set
			{
				this.purchaseCategoryField = value;
			}
		}
		
		public bool centralized
		{
			get
			{
				return this.centralizedField;
			}
			set
			{
				this.centralizedField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool centralizedSpecified
		{
			get
			{
				return this.centralizedFieldSpecified;
			}
			set
			{
				this.centralizedFieldSpecified = value;
			}
		}
	}
}
