using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5
{
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
	[Serializable()]
	[DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	public class purchaseLotCancellationData
	{
		
		private string guidField;
		
		private string urlOOSField;
		
		private string urlVSRZField;
		
		private System.DateTime createDateTimeField;
		
		private System.DateTime publicationDateTimeField;
		
		private bool publicationDateTimeFieldSpecified;
		
		private purchaseInfoType purchaseInfoField;
		
		private purchaseLotCancellationDataCancelledLot[] cancelledLotsField;
		
		private documentListType attachmentsField;
		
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
		
		public string urlOOS
		{
			get
			{
				return this.urlOOSField;
			}
			set
			{
				this.urlOOSField = value;
			}
		}
		
		public string urlVSRZ
		{
			get
			{
				return this.urlVSRZField;
			}
			set
			{
				this.urlVSRZField = value;
			}
		}
		
		public System.DateTime createDateTime
		{
			get
			{
				return this.createDateTimeField;
			}
			set
			{
				this.createDateTimeField = value;
			}
		}
		
		public System.DateTime publicationDateTime
		{
			get
			{
				return this.publicationDateTimeField;
			}
			set
			{
				this.publicationDateTimeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool publicationDateTimeSpecified
		{
			get
			{
				return this.publicationDateTimeFieldSpecified;
			}
			set
			{
				this.publicationDateTimeFieldSpecified = value;
			}
		}
		
		public purchaseInfoType purchaseInfo
		{
			get
			{
				return this.purchaseInfoField;
			}
			set
			{
				this.purchaseInfoField = value;
			}
		}
		
		[System.Xml.Serialization.XmlArrayItemAttribute("cancelledLot", IsNullable=false)]
		public purchaseLotCancellationDataCancelledLot[] cancelledLots
		{
			get
			{
				return this.cancelledLotsField;
			}
			set
			{
				this.cancelledLotsField = value;
			}
		}
		
		public documentListType attachments
		{
			get
			{
				return this.attachmentsField;
			}
			set
			{
				this.attachmentsField = value;
			}
		}
	}
}
