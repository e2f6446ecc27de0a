using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
	public class publicDiscussionInfoTypePublicDiscussionInEISInfo
	{
		private bool publicDiscussionInEISField;
		private string publicDiscussionNumField;
		
		public publicDiscussionInfoTypePublicDiscussionInEISInfo()
		{
			this.publicDiscussionInEISField = true;
		}

		public bool publicDiscussionInEIS
		{
			get
			{
				return this.publicDiscussionInEISField;
			}
			set
			{
				this.publicDiscussionInEISField = value;
			}
		}

		public string publicDiscussionNum
		{
			get
			{
				return this.publicDiscussionNumField;
			}
			set
			{
				this.publicDiscussionNumField = value;
			}
		}
	}
}
