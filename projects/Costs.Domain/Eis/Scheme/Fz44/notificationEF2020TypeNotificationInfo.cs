namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class notificationEF2020TypeNotificationInfo {
        private procedureEF2020Type procedureInfoField;

        private notificationEF2020TypeNotificationInfoContractConditionsInfo contractConditionsInfoField;

        private customerRequirementEF2020Type[] customerRequirementsInfoField;

        private notificationEF2020TypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfoField;

        private zfcs_preferenseType[] preferensesInfoField;

        private requirement2020WithAddReqsType[] requirementsInfoField;

        private restrictionType[] restrictionsInfoField;

        private notificationEF2020TypeNotificationInfoFlags flagsField;

        /// <remarks/>
        public procedureEF2020Type procedureInfo {
            get {
                return this.procedureInfoField;
            }
            set {
                this.procedureInfoField = value;
            }
        }

        /// <remarks/>
        public notificationEF2020TypeNotificationInfoContractConditionsInfo contractConditionsInfo {
            get {
                return this.contractConditionsInfoField;
            }
            set {
                this.contractConditionsInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirementInfo", IsNullable=false)]
        public customerRequirementEF2020Type[] customerRequirementsInfo {
            get {
                return this.customerRequirementsInfoField;
            }
            set {
                this.customerRequirementsInfoField = value;
            }
        }

        /// <remarks/>
        public notificationEF2020TypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo {
            get {
                return this.purchaseObjectsInfoField;
            }
            set {
                this.purchaseObjectsInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("preferenseInfo", IsNullable=false)]
        public zfcs_preferenseType[] preferensesInfo {
            get {
                return this.preferensesInfoField;
            }
            set {
                this.preferensesInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("requirementInfo", IsNullable=false)]
        public requirement2020WithAddReqsType[] requirementsInfo {
            get {
                return this.requirementsInfoField;
            }
            set {
                this.requirementsInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("restrictionInfo", IsNullable=false)]
        public restrictionType[] restrictionsInfo {
            get {
                return this.restrictionsInfoField;
            }
            set {
                this.restrictionsInfoField = value;
            }
        }

        /// <remarks/>
        public notificationEF2020TypeNotificationInfoFlags flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }

    }
}
