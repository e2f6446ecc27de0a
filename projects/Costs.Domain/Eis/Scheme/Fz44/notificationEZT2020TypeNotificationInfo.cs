namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class notificationEZT2020TypeNotificationInfo {
        
        private notificationEZT2020TypeNotificationInfoContractConditionsInfo contractConditionsInfoField;
        
        private customerRequirementEZT2020Type[] customerRequirementsInfoField;
        
        private object itemField;
        
        private preferenseType[] preferensesInfoField;
        
        private requirementWithAddReqsType[] requirementsInfoField;
        
        private restrictionType[] restrictionsInfoField;

        public notificationEZT2020TypeNotificationInfoContractConditionsInfo contractConditionsInfo {
            get {
                return this.contractConditionsInfoField;
            }
            set {
                this.contractConditionsInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirementInfo", IsNullable=false)]
        public customerRequirementEZT2020Type[] customerRequirementsInfo {
            get {
                return this.customerRequirementsInfoField;
            }
            set {
                this.customerRequirementsInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("drugPurchaseObjectsInfo", typeof(notificationEZT2020TypeNotificationInfoDrugPurchaseObjectsInfo))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseObjectsInfo", typeof(notificationEZT2020TypeNotificationInfoPurchaseObjectsInfo))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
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
        public requirementWithAddReqsType[] requirementsInfo {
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
