using System;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
	public class procedureEZK2020Type
	{
		private procedureCollecting2020Type collectingInfoField;
		private System.DateTime summarizingDateField;
		private bool summarizingDateFieldSpecified;
		private string additionalInfoField;

		public procedureCollecting2020Type collectingInfo
		{
			get
			{
				return this.collectingInfoField;
			}
			set
			{
				this.collectingInfoField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime summarizingDate
		{
			get
			{
				return this.summarizingDateField;
			}
			set
			{
				this.summarizingDateField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool summarizingDateSpecified
		{
			get
			{
				return this.summarizingDateFieldSpecified;
			}
			set
			{
				this.summarizingDateFieldSpecified = value;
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
	}
}
