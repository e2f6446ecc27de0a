using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5
{
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
	[Serializable()]
	[DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	public class lotItemType
	{
		
		private string guidField;
		
		private int ordinalNumberField;
		
		private object itemField;
		
		private object item1Field;
		
		private okeiProductType okeiField;
		
		private decimal qtyField;
		
		private string additionalInfoField;
		
		private deliveryPlaceType deliveryPlaceField;
		
		public string guid
		{
			get
			{
				return this.guidField;
			}
			set
			{
				this.guidField = value;
			}
		}
		
		public int ordinalNumber
		{
			get
			{
				return this.ordinalNumberField;
			}
			set
			{
				this.ordinalNumberField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("okdp", typeof(okdpProductType))]
		[System.Xml.Serialization.XmlElementAttribute("okpd2", typeof(okpd2ProductType))]
		public object Item
		{
			get
			{
				return this.itemField;
			}
			set
			{
				this.itemField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("okved", typeof(okvedProductType))]
		[System.Xml.Serialization.XmlElementAttribute("okved2", typeof(okved2ProductType))]
		public object Item1
		{
			get
			{
				return this.item1Field;
			}
			set
			{
				this.item1Field = value;
			}
		}
		
		public okeiProductType okei
		{
			get
			{
				return this.okeiField;
			}
			set
			{
				this.okeiField = value;
			}
		}
		
		public decimal qty
		{
			get
			{
				return this.qtyField;
			}
			set
			{
				this.qtyField = value;
			}
		}
		
		public string additionalInfo
		{
			get
			{
				return this.additionalInfoField;
			}
			set
			{
				this.additionalInfoField = value;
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
	}
}
