using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5
{
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(lotCustomerShortType))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(lotCustomerType))]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
	[Serializable()]
	[DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	public abstract class lotCustomerBaseType
	{
		
		private string additionalInfoField;
		
		private deliveryPlaceIndicationType deliveryPlaceIndicationField;
		
		private bool deliveryPlaceIndicationFieldSpecified;
		
		private bool lotCustomerEditEnabledField;
		
		private lotCustomerBaseTypeLotCustomerData lotCustomerDataField;
		
		private lotPlanInfoType lotPlanInfoField;
		
		private noticeExtendBlockFieldType[] extendFieldsField;
		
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
		
		public deliveryPlaceIndicationType deliveryPlaceIndication
		{
			get
			{
				return this.deliveryPlaceIndicationField;
			}
			set
			{
				this.deliveryPlaceIndicationField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool deliveryPlaceIndicationSpecified
		{
			get
			{
				return this.deliveryPlaceIndicationFieldSpecified;
			}
			set
			{
				this.deliveryPlaceIndicationFieldSpecified = value;
			}
		}
		
		public bool lotCustomerEditEnabled
		{
			get
			{
				return this.lotCustomerEditEnabledField;
			}
			set
			{
				this.lotCustomerEditEnabledField = value;
			}
		}
		
		public lotCustomerBaseTypeLotCustomerData lotCustomerData
		{
			get
			{
				return this.lotCustomerDataField;
			}
			set
			{
				this.lotCustomerDataField = value;
			}
		}
		
		public lotPlanInfoType lotPlanInfo
		{
			get
			{
				return this.lotPlanInfoField;
			}
			set
			{
				this.lotPlanInfoField = value;
			}
		}
		
		[System.Xml.Serialization.XmlArrayItemAttribute("noticeExtendField", IsNullable=false)]
		public noticeExtendBlockFieldType[] extendFields
		{
			get
			{
				return this.extendFieldsField;
			}
			set
			{
				this.extendFieldsField = value;
			}
		}
	}
}
