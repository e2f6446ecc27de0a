using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
	public class publicDiscussionInfoType
	{
		private object itemField;

		[System.Xml.Serialization.XmlElementAttribute("publicDiscussionInEISInfo", typeof(publicDiscussionInfoTypePublicDiscussionInEISInfo))]
		[System.Xml.Serialization.XmlElementAttribute("publicDiscussionNotInEIS", typeof(bool))]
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
	}
}
