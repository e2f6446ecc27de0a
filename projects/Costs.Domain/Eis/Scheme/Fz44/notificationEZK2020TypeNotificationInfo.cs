namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class notificationEZK2020TypeNotificationInfo {

        private customerRequirementEZK2020Type[] customerRequirementsInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirementInfo", IsNullable=false)]
        public customerRequirementEZK2020Type[] customerRequirementsInfo {
            get {
                return this.customerRequirementsInfoField;
            }
            set {
                this.customerRequirementsInfoField = value;
            }
        }

        private procedureEZK2020Type procedureInfoField;

        /// <remarks/>
        public procedureEZK2020Type procedureInfo {
            get {
                return this.procedureInfoField;
            }
            set {
                this.procedureInfoField = value;
            }
        }

        private notificationEZK2020TypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfoField;

        /// <remarks/>
        public notificationEZK2020TypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo {
            get {
                return this.purchaseObjectsInfoField;
            }
            set {
                this.purchaseObjectsInfoField = value;
            }
        }

        private contractConditions2020Type contractConditionsInfoField;

        /// <remarks/>
        public contractConditions2020Type contractConditionsInfo {
            get {
                return this.contractConditionsInfoField;
            }
            set {
                this.contractConditionsInfoField = value;
            }
        }

        private zfcs_preferenseType[] preferensesInfoField;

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

        private requirement2020WithAddReqsType[] requirementsInfoField;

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

        private restrictionType[] restrictionsInfoField;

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
    }
}
