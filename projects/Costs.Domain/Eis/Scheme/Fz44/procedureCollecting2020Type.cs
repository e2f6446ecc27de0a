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
	public class procedureCollecting2020Type
	{
		private System.DateTime startDTField;
		private bool startDTFieldSpecified;
		private System.DateTime endDTField;

		public System.DateTime startDT
		{
			get
			{
				return this.startDTField;
			}
			set
			{
				this.startDTField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool startDTSpecified
		{
			get
			{
				return this.startDTFieldSpecified;
			}
			set
			{
				this.startDTFieldSpecified = value;
			}
		}

		public System.DateTime endDT
		{
			get
			{
				return this.endDTField;
			}
			set
			{
				this.endDTField = value;
			}
		}
	}
}
