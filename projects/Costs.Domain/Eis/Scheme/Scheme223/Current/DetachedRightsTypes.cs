namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/detachedRights/1")]
    public class detachedRightsItemType : itemType {
        
        private customerInfo2Type agencyField;
        
        private detachedRightsItemTypePurchasePlacing purchasePlacingField;
        
        private bool purchasePlacingFieldSpecified;
        
        private orderClauseRightsType orderClauseRightsField;
        
        private planRightsType planRightsField;
        
        private purchaseRightsType purchaseRightsField;
        
        private contractRightsType contractRightsField;
        
        private volumePurchaseRightsType volumePurchaseRightsField;
        
        private volumeInnovPurchaseRightsType volumeInnovPurchaseRightsField;
        
        private purchaseContractAccountRightsType purchaseContractAccountRightsField;
        
        private listGWSRightsType listGWSRightsField;
        
        private listInnovRightsType listInnovRightsField;
        
        private revenueRightsType revenueRightsField;
        
        private customerInfo4Type customerField;
        
        public customerInfo2Type agency {
            get {
                return this.agencyField;
            }
            set {
                this.agencyField = value;
            }
        }
        
        public detachedRightsItemTypePurchasePlacing purchasePlacing {
            get {
                return this.purchasePlacingField;
            }
            set {
                this.purchasePlacingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchasePlacingSpecified {
            get {
                return this.purchasePlacingFieldSpecified;
            }
            set {
                this.purchasePlacingFieldSpecified = value;
            }
        }
        
        public orderClauseRightsType orderClauseRights {
            get {
                return this.orderClauseRightsField;
            }
            set {
                this.orderClauseRightsField = value;
            }
        }
        
        public planRightsType planRights {
            get {
                return this.planRightsField;
            }
            set {
                this.planRightsField = value;
            }
        }
        
        public purchaseRightsType purchaseRights {
            get {
                return this.purchaseRightsField;
            }
            set {
                this.purchaseRightsField = value;
            }
        }
        
        public contractRightsType contractRights {
            get {
                return this.contractRightsField;
            }
            set {
                this.contractRightsField = value;
            }
        }
        
        public volumePurchaseRightsType volumePurchaseRights {
            get {
                return this.volumePurchaseRightsField;
            }
            set {
                this.volumePurchaseRightsField = value;
            }
        }
        
        public volumeInnovPurchaseRightsType volumeInnovPurchaseRights {
            get {
                return this.volumeInnovPurchaseRightsField;
            }
            set {
                this.volumeInnovPurchaseRightsField = value;
            }
        }
        
        public purchaseContractAccountRightsType purchaseContractAccountRights {
            get {
                return this.purchaseContractAccountRightsField;
            }
            set {
                this.purchaseContractAccountRightsField = value;
            }
        }
        
        public listGWSRightsType listGWSRights {
            get {
                return this.listGWSRightsField;
            }
            set {
                this.listGWSRightsField = value;
            }
        }
        
        public listInnovRightsType listInnovRights {
            get {
                return this.listInnovRightsField;
            }
            set {
                this.listInnovRightsField = value;
            }
        }
        
        public revenueRightsType revenueRights {
            get {
                return this.revenueRightsField;
            }
            set {
                this.revenueRightsField = value;
            }
        }
        
        public customerInfo4Type customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/detachedRights/1")]
    public class orderClauseRightsType {
        
        private bool orderClauseCreateField;
        
        private bool orderClauseCreateFieldSpecified;
        
        private bool orderClauseModificationField;
        
        private bool orderClauseModificationFieldSpecified;
        
        private bool orderClauseViewField;
        
        private bool orderClauseViewFieldSpecified;
        
        public bool orderClauseCreate {
            get {
                return this.orderClauseCreateField;
            }
            set {
                this.orderClauseCreateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool orderClauseCreateSpecified {
            get {
                return this.orderClauseCreateFieldSpecified;
            }
            set {
                this.orderClauseCreateFieldSpecified = value;
            }
        }
        
        public bool orderClauseModification {
            get {
                return this.orderClauseModificationField;
            }
            set {
                this.orderClauseModificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool orderClauseModificationSpecified {
            get {
                return this.orderClauseModificationFieldSpecified;
            }
            set {
                this.orderClauseModificationFieldSpecified = value;
            }
        }
        
        public bool orderClauseView {
            get {
                return this.orderClauseViewField;
            }
            set {
                this.orderClauseViewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool orderClauseViewSpecified {
            get {
                return this.orderClauseViewFieldSpecified;
            }
            set {
                this.orderClauseViewFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/detachedRights/1")]
    public class planRightsType {
        
        private bool planCreateField;
        
        private bool planCreateFieldSpecified;
        
        private bool planModificationField;
        
        private bool planModificationFieldSpecified;
        
        private bool planViewField;
        
        private bool planViewFieldSpecified;
        
        private string[] hideModificationPlansField;
        
        private string[] hideViewPlansField;
        
        public bool planCreate {
            get {
                return this.planCreateField;
            }
            set {
                this.planCreateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool planCreateSpecified {
            get {
                return this.planCreateFieldSpecified;
            }
            set {
                this.planCreateFieldSpecified = value;
            }
        }
        
        public bool planModification {
            get {
                return this.planModificationField;
            }
            set {
                this.planModificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool planModificationSpecified {
            get {
                return this.planModificationFieldSpecified;
            }
            set {
                this.planModificationFieldSpecified = value;
            }
        }
        
        public bool planView {
            get {
                return this.planViewField;
            }
            set {
                this.planViewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool planViewSpecified {
            get {
                return this.planViewFieldSpecified;
            }
            set {
                this.planViewFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("registrationNumber", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public string[] hideModificationPlans {
            get {
                return this.hideModificationPlansField;
            }
            set {
                this.hideModificationPlansField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("registrationNumber", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public string[] hideViewPlans {
            get {
                return this.hideViewPlansField;
            }
            set {
                this.hideViewPlansField = value;
            }
        }
    }
}
