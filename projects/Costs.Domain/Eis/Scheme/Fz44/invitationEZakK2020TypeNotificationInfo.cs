using System;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class invitationEZakK2020TypeNotificationInfo
    {

        private invitationEZakK2020TypeNotificationInfoProcedureInfo procedureInfoField;

        private invitationEZakK2020TypeNotificationInfoContractConditionsInfo contractConditionsInfoField;

        private invitationEZakK2020TypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfoField;

        private customerRequirementEZakK2020Type[] customerRequirementsInfoField;

        private invitationEZakK2020TypeNotificationInfoCriteriaInfo criteriaInfoField;

        private preferenseType[] preferensesInfoField;

        private requirement2020WithAddReqsType[] requirementsInfoField;

        private restrictionType[] restrictionsInfoField;

        public invitationEZakK2020TypeNotificationInfoProcedureInfo procedureInfo
        {
            get
            {
                return this.procedureInfoField;
            }
            set
            {
                this.procedureInfoField = value;
            }
        }

        public invitationEZakK2020TypeNotificationInfoContractConditionsInfo contractConditionsInfo
        {
            get
            {
                return this.contractConditionsInfoField;
            }
            set
            {
                this.contractConditionsInfoField = value;
            }
        }

        public invitationEZakK2020TypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo
        {
            get
            {
                return this.purchaseObjectsInfoField;
            }
            set
            {
                this.purchaseObjectsInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirementInfo", IsNullable = false)]
        public customerRequirementEZakK2020Type[] customerRequirementsInfo
        {
            get
            {
                return this.customerRequirementsInfoField;
            }
            set
            {
                this.customerRequirementsInfoField = value;
            }
        }

        public invitationEZakK2020TypeNotificationInfoCriteriaInfo criteriaInfo
        {
            get
            {
                return this.criteriaInfoField;
            }
            set
            {
                this.criteriaInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("preferenseInfo", IsNullable = false)]
        public preferenseType[] preferensesInfo
        {
            get
            {
                return this.preferensesInfoField;
            }
            set
            {
                this.preferensesInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("requirementInfo", IsNullable = false)]
        public requirement2020WithAddReqsType[] requirementsInfo
        {
            get
            {
                return this.requirementsInfoField;
            }
            set
            {
                this.requirementsInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("restrictionInfo", IsNullable = false)]
        public restrictionType[] restrictionsInfo
        {
            get
            {
                return this.restrictionsInfoField;
            }
            set
            {
                this.restrictionsInfoField = value;
            }
        }
    }
}
