using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Costs.Eis.Scheme.Fz44
{
	[GeneratedCode("xsd", "4.8.3928.0")]
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://zakupki.gov.ru/oos/EPtypes/1", AnonymousType = true)]
	public class notificationEZakATypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo : purchaseObjectsType
	{
		private bool quantityUndefinedField;

		public bool quantityUndefined
		{
			get
			{
				return quantityUndefinedField;
			}
			set
			{
				quantityUndefinedField = value;
			}
		}
	}
}
