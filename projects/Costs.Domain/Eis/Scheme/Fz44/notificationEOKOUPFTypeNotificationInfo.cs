namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class notificationEOKOUPFTypeNotificationInfo {
        private contractConditionsType contractConditionsInfoField;

        private customerRequirementType[] customerRequirementsInfoField;

        /// <remarks/>
        public contractConditionsType contractConditionsInfo {
            get {
                return this.contractConditionsInfoField;
            }
            set {
                this.contractConditionsInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirementInfo", IsNullable=false)]
        public customerRequirementType[] customerRequirementsInfo {
            get {
                return this.customerRequirementsInfoField;
            }
            set {
                this.customerRequirementsInfoField = value;
            }
        }


        private procedureEOKType procedureInfoField;

        /// <remarks/>
        public procedureEOKType procedureInfo {
            get {
                return this.procedureInfoField;
            }
            set {
                this.procedureInfoField = value;
            }
        }

        private notificationEOKOUPFTypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfoField;

        /// <remarks/>
        public notificationEOKOUPFTypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo {
            get {
                return this.purchaseObjectsInfoField;
            }
            set {
                this.purchaseObjectsInfoField = value;
            }
        }

        private preferenseType[] preferensesInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("preferenseInfo", IsNullable=false)]
        public preferenseType[] preferensesInfo {
            get {
                return this.preferensesInfoField;
            }
            set {
                this.preferensesInfoField = value;
            }
        }

        private requirementWithAddReqsType[] requirementsInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("requirementInfo", IsNullable=false)]
        public requirementWithAddReqsType[] requirementsInfo {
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

        private bool mustPublicDiscussionField;

        /// <remarks/>
        public bool mustPublicDiscussion {
            get {
                return this.mustPublicDiscussionField;
            }
            set {
                this.mustPublicDiscussionField = value;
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
