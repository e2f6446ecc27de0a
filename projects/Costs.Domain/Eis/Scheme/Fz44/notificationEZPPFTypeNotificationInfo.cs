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
	public class notificationEZPPFTypeNotificationInfo
	{
		private procedureEZPType procedureInfoField;
		private contractConditionsType contractConditionsInfoField;
		private customerRequirementEZPType[] customerRequirementsInfoField;
		private notificationEZPPFTypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfoField;
		private preferenseType[] preferensesInfoField;
		private requirementRestrictionType[] requirementsInfoField;
		private restrictionType[] restrictionsInfoField;

		public procedureEZPType procedureInfo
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

		[XmlArrayItem("customerRequirementInfo", IsNullable = false)]
		public customerRequirementEZPType[] customerRequirementsInfo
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

		public notificationEZPPFTypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo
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
