namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class notificationEZKTypeNotificationInfo {
        private notificationEZKTypeNotificationInfoProcedureInfo procedureInfoField;

        private string purchaseObjectsInfoField;

        private notificationEZKTypeNotificationInfoContractConditionsInfo contractConditionsInfoField;

        private customerRequirementEZKType[] customerRequirementsInfoField;

        private string preferensesInfoField;

        private string requirementsInfoField;

        private string restrictionsInfoField;

        private string mustPublicDiscussionField;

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
        public string purchaseObjectsInfo {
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
        public customerRequirementEZKType[] customerRequirementsInfo {
            get {
                return this.customerRequirementsInfoField;
            }
            set {
                this.customerRequirementsInfoField = value;
            }
        }

        /// <remarks/>
        public string preferensesInfo {
            get {
                return this.preferensesInfoField;
            }
            set {
                this.preferensesInfoField = value;
            }
        }

        /// <remarks/>
        public string requirementsInfo {
            get {
                return this.requirementsInfoField;
            }
            set {
                this.requirementsInfoField = value;
            }
        }

        /// <remarks/>
        public string restrictionsInfo {
            get {
                return this.restrictionsInfoField;
            }
            set {
                this.restrictionsInfoField = value;
            }
        }

        /// <remarks/>
        public string mustPublicDiscussion {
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

    }
}
