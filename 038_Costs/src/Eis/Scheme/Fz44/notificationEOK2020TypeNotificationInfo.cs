namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class notificationEOK2020TypeNotificationInfo {
        private string procedureInfoField;

        private string contractConditionsInfoField;

        private customerRequirementEOK2020Type[] customerRequirementsInfoField;

        private string purchaseObjectsInfoField;

        private string criteriaInfoField;

        private string preferensesInfoField;

        private string requirementsInfoField;

        private string restrictionsInfoField;

        private notificationEOK2020TypeNotificationInfoFlags flagsField;

        /// <remarks/>
        public string procedureInfo {
            get {
                return this.procedureInfoField;
            }
            set {
                this.procedureInfoField = value;
            }
        }

        /// <remarks/>
        public string contractConditionsInfo {
            get {
                return this.contractConditionsInfoField;
            }
            set {
                this.contractConditionsInfoField = value;
            }
        }

        /// <remarks/>
        public customerRequirementEOK2020Type[] customerRequirementsInfo {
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
        public string criteriaInfo {
            get {
                return this.criteriaInfoField;
            }
            set {
                this.criteriaInfoField = value;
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
        public notificationEOK2020TypeNotificationInfoFlags flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }

    }
}
