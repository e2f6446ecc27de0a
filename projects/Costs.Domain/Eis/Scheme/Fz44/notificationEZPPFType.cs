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
	[XmlInclude(typeof(notificationEZPType))]
	[XmlType(Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
	public class notificationEZPPFType : notificationType
	{
		private notificationEZPPFTypeNotificationInfo notificationInfoField;
		private modificationWithoutCustomerDecisionType modificationInfoField;

		public notificationEZPPFTypeNotificationInfo notificationInfo
		{
			get
			{
				return notificationInfoField;
			}
			set
			{
				notificationInfoField = value;
			}
		}

		public modificationWithoutCustomerDecisionType modificationInfo
		{
			get
			{
				return modificationInfoField;
			}
			set
			{
				modificationInfoField = value;
			}
		}
	}
}
