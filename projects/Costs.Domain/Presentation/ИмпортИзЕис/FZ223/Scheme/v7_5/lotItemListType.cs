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
	public class lotItemListType
	{
		
		private bool newCodesField;
		
		private bool newCodesFieldSpecified;
		
		private lotItemType[] lotItemField;
		
		public bool newCodes
		{
			get
			{
				return this.newCodesField;
			}
			set
			{
				this.newCodesField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool newCodesSpecified
		{
			get
			{
				return this.newCodesFieldSpecified;
			}
			set
			{
				this.newCodesFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("lotItem")]
		public lotItemType[] lotItem
		{
			get
			{
				return this.lotItemField;
			}
			set
			{
				this.lotItemField = value;
			}
		}
	}
}
