using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5
{
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeEPDataType))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeZKDataType))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeAEDataType))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeAE94FZDataType))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeOADataType))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeOKDataType))]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
	[Serializable()]
	[DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	public class purchaseNoticeNonISBaseType : purchaseNoticeDataBaseType
	{
		
		private lotType[] lotsField;
		
		[System.Xml.Serialization.XmlArrayItemAttribute("lot", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
		public lotType[] lots
		{
			get
			{
				return this.lotsField;
			}
			set
			{
				this.lotsField = value;
			}
		}
	}
}
