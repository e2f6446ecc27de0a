namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;
    using System.ComponentModel;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/customerRegistry/1")]
    public partial class customerRegistryDataTypeAuthority {
        
        private bool isCustomerField;
        
        private bool isCustomerRepresentativeField;
        
        private bool isSupervisorField;
        
        private bool isOperatorField;
        
        private bool isOVKField;
        
        private bool isPurchaseAuditField;
        
        private bool isMonitoringField;
        
        private bool isAssessmentField;
        
        private bool isTypalOrderClauseField;
        
        private bool isOperatorEMField;
        
        private bool isSeparateDivisionField;
        
        private bool isPurchaseSupervisorFASField;
        
        private bool isOivField;
        
        private bool isFasField;
        
        private bool isFkField;
        
        private bool isDevelopmentSMEField;
        
        private bool isAccountsChamberField;
        
        public customerRegistryDataTypeAuthority() {
            this.isCustomerField = false;
            this.isCustomerRepresentativeField = false;
            this.isSupervisorField = false;
            this.isOperatorField = false;
            this.isOVKField = false;
            this.isPurchaseAuditField = false;
            this.isMonitoringField = false;
            this.isAssessmentField = false;
            this.isTypalOrderClauseField = false;
            this.isOperatorEMField = false;
            this.isSeparateDivisionField = false;
            this.isPurchaseSupervisorFASField = false;
            this.isOivField = false;
            this.isFasField = false;
            this.isFkField = false;
            this.isDevelopmentSMEField = false;
            this.isAccountsChamberField = false;
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isCustomer {
            get {
                return this.isCustomerField;
            }
            set {
                this.isCustomerField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isCustomerRepresentative {
            get {
                return this.isCustomerRepresentativeField;
            }
            set {
                this.isCustomerRepresentativeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isSupervisor {
            get {
                return this.isSupervisorField;
            }
            set {
                this.isSupervisorField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isOperator {
            get {
                return this.isOperatorField;
            }
            set {
                this.isOperatorField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isOVK {
            get {
                return this.isOVKField;
            }
            set {
                this.isOVKField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isPurchaseAudit {
            get {
                return this.isPurchaseAuditField;
            }
            set {
                this.isPurchaseAuditField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isMonitoring {
            get {
                return this.isMonitoringField;
            }
            set {
                this.isMonitoringField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isAssessment {
            get {
                return this.isAssessmentField;
            }
            set {
                this.isAssessmentField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isTypalOrderClause {
            get {
                return this.isTypalOrderClauseField;
            }
            set {
                this.isTypalOrderClauseField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isOperatorEM {
            get {
                return this.isOperatorEMField;
            }
            set {
                this.isOperatorEMField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isSeparateDivision {
            get {
                return this.isSeparateDivisionField;
            }
            set {
                this.isSeparateDivisionField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isPurchaseSupervisorFAS {
            get {
                return this.isPurchaseSupervisorFASField;
            }
            set {
                this.isPurchaseSupervisorFASField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isOiv {
            get {
                return this.isOivField;
            }
            set {
                this.isOivField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isFas {
            get {
                return this.isFasField;
            }
            set {
                this.isFasField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isFk {
            get {
                return this.isFkField;
            }
            set {
                this.isFkField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isDevelopmentSME {
            get {
                return this.isDevelopmentSMEField;
            }
            set {
                this.isDevelopmentSMEField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isAccountsChamber {
            get {
                return this.isAccountsChamberField;
            }
            set {
                this.isAccountsChamberField = value;
            }
        }
    }
}
