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
	public class lotPlanInfoType
	{
		
		private string planRegistrationNumberField;
		
		private string planGuidField;
		
		private long positionNumberField;
		
		private lotPlanPositionType lotPlanPositionField;
		
		private string positionGuidField;
		
		public string planRegistrationNumber
		{
			get
			{
				return this.planRegistrationNumberField;
			}
			set
			{
				this.planRegistrationNumberField = value;
			}
		}
		
		public string planGuid
		{
			get
			{
				return this.planGuidField;
			}
			set
			{
				this.planGuidField = value;
			}
		}
		
		public long positionNumber
		{
			get
			{
				return this.positionNumberField;
			}
			set
			{
				this.positionNumberField = value;
			}
		}
		
		public lotPlanPositionType lotPlanPosition
		{
			get
			{
				return this.lotPlanPositionField;
			}
			set
			{
				this.lotPlanPositionField = value;
			}
		}
		
		public string positionGuid
		{
			get
			{
				return this.positionGuidField;
			}
			set
			{
				this.positionGuidField = value;
			}
		}
	}
}
