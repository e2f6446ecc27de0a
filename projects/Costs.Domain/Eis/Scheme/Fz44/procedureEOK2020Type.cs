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
	public class procedureEOK2020Type
	{
		private procedureCollecting2020Type collectingInfoField;
		private System.DateTime firstPartsDateField;
		private bool firstPartsDateFieldSpecified;
		private System.DateTime submissionProcedureDateField;
		private bool submissionProcedureDateFieldSpecified;
		private System.DateTime secondPartsDateField;
		private System.DateTime summarizingDateField;
		private string addInfoField;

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
		public System.DateTime firstPartsDate
		{
			get
			{
				return this.firstPartsDateField;
			}
			set
			{
				this.firstPartsDateField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool firstPartsDateSpecified
		{
			get
			{
				return this.firstPartsDateFieldSpecified;
			}
			set
			{
				this.firstPartsDateFieldSpecified = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime submissionProcedureDate
		{
			get
			{
				return this.submissionProcedureDateField;
			}
			set
			{
				this.submissionProcedureDateField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool submissionProcedureDateSpecified
		{
			get
			{
				return this.submissionProcedureDateFieldSpecified;
			}
			set
			{
				this.submissionProcedureDateFieldSpecified = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime secondPartsDate
		{
			get
			{
				return this.secondPartsDateField;
			}
			set
			{
				this.secondPartsDateField = value;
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

		public string addInfo
		{
			get
			{
				return this.addInfoField;
			}
			set
			{
				this.addInfoField = value;
			}
		}
	}
}
