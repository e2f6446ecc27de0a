namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class notificationEZakAType : notificationType {
        
        private notificationEZakATypeNotificationInfo notificationInfoField;

        private notificationModificationType modificationInfoField;
        
        public notificationEZakATypeNotificationInfo notificationInfo {
            get {
                return this.notificationInfoField;
            }
            set {
                this.notificationInfoField = value;
            }
        }

        public notificationModificationType modificationInfo {
            get {
                return this.modificationInfoField;
            }
            set {
                this.modificationInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class notificationEZakATypeNotificationInfo {
        
        private procedureEZakAType procedureInfoField;
        
        private contractConditionsType contractConditionsInfoField;
        
        private notificationEZakATypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfoField;
        
        private customerRequirementType[] customerRequirementsInfoField;
        
        private preferenseType[] preferensesInfoField;
        
        private requirementRestrictionType[] requirementsInfoField;
        
        private restrictionType[] restrictionsInfoField;
        
        public procedureEZakAType procedureInfo {
            get {
                return this.procedureInfoField;
            }
            set {
                this.procedureInfoField = value;
            }
        }
        
        public contractConditionsType contractConditionsInfo {
            get {
                return this.contractConditionsInfoField;
            }
            set {
                this.contractConditionsInfoField = value;
            }
        }
        
        public notificationEZakATypeNotificationInfoPurchaseObjectsInfo purchaseObjectsInfo {
            get {
                return this.purchaseObjectsInfoField;
            }
            set {
                this.purchaseObjectsInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirementInfo", IsNullable=false)]
        public customerRequirementType[] customerRequirementsInfo {
            get {
                return this.customerRequirementsInfoField;
            }
            set {
                this.customerRequirementsInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("preferenseInfo", IsNullable=false)]
        public preferenseType[] preferensesInfo {
            get {
                return this.preferensesInfoField;
            }
            set {
                this.preferensesInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("requirementInfo", IsNullable=false)]
        public requirementRestrictionType[] requirementsInfo {
            get {
                return this.requirementsInfoField;
            }
            set {
                this.requirementsInfoField = value;
            }
        }
        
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
