namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class notificationEF2020TypeNotificationInfo {
        private notificationEF2020TypeNotificationInfoProcedureInfo procedureInfoField;

        private notificationEF2020TypeNotificationInfoContractConditionsInfo contractConditionsInfoField;

        private customerRequirementEF2020Type[] customerRequirementsInfoField;

        private string purchaseObjectsInfoField;

        private string preferensesInfoField;

        private string requirementsInfoField;

        private string restrictionsInfoField;

        private notificationEF2020TypeNotificationInfoFlags flagsField;

        /// <remarks/>
        public notificationEF2020TypeNotificationInfoProcedureInfo procedureInfo {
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
        public customerRequirementEF2020Type[] customerRequirementsInfo {
            get {
                return this.customerRequirementsInfoField;
            }
            set {
                this.customerRequirementsInfoField = value;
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
