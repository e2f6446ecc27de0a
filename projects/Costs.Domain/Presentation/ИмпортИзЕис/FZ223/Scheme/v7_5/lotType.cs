using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5
{
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(lotTypeIS))]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
	[Serializable()]
	[DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	public class lotType
	{
		
		private string guidField;
		
		private int ordinalNumberField;
		
		private bool lotEditEnabledField;
		
		private lotTypeLotData lotDataField;
		
		private deliveryPlaceIndicationType deliveryPlaceIndicationField;
		
		private lotTypeJointLotData jointLotDataField;
		
		private lotPlanInfoType lotPlanInfoField;
		
		private bool cancelledField;
		
		private lotCancellationInfoType cancellationField;
		
		private lotCriteriaType[] criteriaField;
		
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
		
		public bool lotEditEnabled
		{
			get
			{
				return this.lotEditEnabledField;
			}
			set
			{
				this.lotEditEnabledField = value;
			}
		}
		
		public lotTypeLotData lotData
		{
			get
			{
				return this.lotDataField;
			}
			set
			{
				this.lotDataField = value;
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
		
		public lotTypeJointLotData jointLotData
		{
			get
			{
				return this.jointLotDataField;
			}
			set
			{
				this.jointLotDataField = value;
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

		public bool cancelled
		{
			get
			{
				return this.cancelledField;
			}
			set
			{
				this.cancelledField = value;
			}
		}

		public lotCancellationInfoType cancellation
		{
			get
			{
				return this.cancellationField;
			}
			set
			{
				this.cancellationField = value;
			}
		}
		
		[System.Xml.Serialization.XmlArrayItemAttribute("lotCriteria", IsNullable=false)]
		public lotCriteriaType[] criteria
		{
			get
			{
				return this.criteriaField;
			}
			set
			{
				this.criteriaField = value;
			}
		}
	}
}
