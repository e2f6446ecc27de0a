namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class notificationEZKTypeNotificationInfo {
        private notificationEZKTypeNotificationInfoProcedureInfo procedureInfoField;

        private notificationEZKTypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfoField;

        private notificationEZKTypeNotificationInfoContractConditionsInfo contractConditionsInfoField;

        private customerRequirementEZKType[] customerRequirementsInfoField;

        private zfcs_preferenseType[] preferensesInfoField;

        private requirement2020Type[] requirementsInfoField;

        private restrictionType[] restrictionsInfoField;

        private bool mustPublicDiscussionField;

        private string contractServiceInfoField;

        /// <remarks/>
        public notificationEZKTypeNotificationInfoProcedureInfo procedureInfo {
            get {
                return this.procedureInfoField;
            }
            set {
                this.procedureInfoField = value;
            }
        }

        /// <remarks/>
        public notificationEZKTypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo {
            get {
                return this.purchaseObjectsInfoField;
            }
            set {
                this.purchaseObjectsInfoField = value;
            }
        }

        /// <remarks/>
        public notificationEZKTypeNotificationInfoContractConditionsInfo contractConditionsInfo {
            get {
                return this.contractConditionsInfoField;
            }
            set {
                this.contractConditionsInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirementInfo", IsNullable=false)]
        public customerRequirementEZKType[] customerRequirementsInfo {
            get {
                return this.customerRequirementsInfoField;
            }
            set {
                this.customerRequirementsInfoField = value;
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
        public requirement2020Type[] requirementsInfo {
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
        public bool mustPublicDiscussion {
            get {
                return this.mustPublicDiscussionField;
            }
            set {
                this.mustPublicDiscussionField = value;
            }
        }

        /// <remarks/>
        public string contractServiceInfo {
            get {
                return this.contractServiceInfoField;
            }
            set {
                this.contractServiceInfoField = value;
            }
        }


        private bool mustPublicDiscussionSpecifiedField;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mustPublicDiscussionSpecified {
            get {
                return this.mustPublicDiscussionSpecifiedField;
            }
            set {
                this.mustPublicDiscussionSpecifiedField = value;
            }
        }
    }
}
