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
	public class notificationEZakKOUTypeNotificationInfo
	{
		private procedureEOKType procedureInfoField;
		private contractConditionsType contractConditionsInfoField;
		private notificationEZakKOUTypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfoField;
		private customerRequirementType[] customerRequirementsInfoField;
		private preferenseType[] preferensesInfoField;
		private requirementRestrictionType[] requirementsInfoField;
		private restrictionType[] restrictionsInfoField;

		public procedureEOKType procedureInfo
		{
			get
			{
				return procedureInfoField;
			}
			set
			{
				procedureInfoField = value;
			}
		}

		public contractConditionsType contractConditionsInfo
		{
			get
			{
				return contractConditionsInfoField;
			}
			set
			{
				contractConditionsInfoField = value;
			}
		}

		public notificationEZakKOUTypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo
		{
			get
			{
				return purchaseObjectsInfoField;
			}
			set
			{
				purchaseObjectsInfoField = value;
			}
		}

		[XmlArrayItem("customerRequirementInfo", IsNullable = false)]
		public customerRequirementType[] customerRequirementsInfo
		{
			get
			{
				return customerRequirementsInfoField;
			}
			set
			{
				customerRequirementsInfoField = value;
			}
		}

		[XmlArrayItem("preferenseInfo", IsNullable = false)]
		public preferenseType[] preferensesInfo
		{
			get
			{
				return preferensesInfoField;
			}
			set
			{
				preferensesInfoField = value;
			}
		}

		[XmlArrayItem("requirementInfo", IsNullable = false)]
		public requirementRestrictionType[] requirementsInfo
		{
			get
			{
				return requirementsInfoField;
			}
			set
			{
				requirementsInfoField = value;
			}
		}

		[XmlArrayItem("restrictionInfo", IsNullable = false)]
		public restrictionType[] restrictionsInfo
		{
			get
			{
				return restrictionsInfoField;
			}
			set
			{
				restrictionsInfoField = value;
			}
		}
	}
}
