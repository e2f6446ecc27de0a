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
	[XmlType(Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
	public class notificationEZKType : notificationType
	{
		private notificationEZKTypeNotificationInfo notificationInfoField;
		private notificationModificationType modificationInfoField;

		public notificationEZKTypeNotificationInfo notificationInfo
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

		public notificationModificationType modificationInfo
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
