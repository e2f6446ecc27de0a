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
	public class lotCustomerBaseTypeLotCustomerData
	{
		
		private currencyType currencyField;
		
		private decimal priceField;
		
		private bool excludePurchaseFromPlanField;
		
		private bool excludePurchaseFromPlanFieldSpecified;
		
		private string orderPricingField;
		
		private deliveryPlaceType deliveryPlaceField;
		
		private lotItemListType lotItemsField;
		
		private bool notInLaw223Field;
		
		private bool notInLaw223FieldSpecified;

		public currencyType currency
		{
			get
			{
				return this.currencyField;
			}
			set
			{
				this.currencyField = value;
			}
		}
		
		public decimal price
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
		
		public bool notInLaw223
		{
			get
			{
				return this.notInLaw223Field;
			}
			set
			{
				this.notInLaw223Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool notInLaw223Specified
		{
			get
			{
				return this.notInLaw223FieldSpecified;
			}
			set
			{
				this.notInLaw223FieldSpecified = value;
			}
		}
	}

}
