namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class applicationGuaranteePaymentInfoTypeAccountBudgetAccountBudgetAdmin : IAccountBudget {

        private bool anotherAdminField;
        private string iNNField;
        private string kPPField;
        private string kBKField;
        private OKTMORef oKTMOInfoField;
        private string bankAccountField;
        private string ksNumberField;
        private string bikField;
        private string counterpartyNameField;

        public string INNValue { get { return INN; } }

        public string KPPValue { get { return KPP; } }

        public string KBKValue { get { return KBK; } }


        public bool CustomerIsAdmin { get { return false; } }

        /// <remarks/>
        public applicationGuaranteePaymentInfoTypeAccountBudgetAccountBudgetAdmin() {
            this.anotherAdminField = true;
        }
        
        /// <remarks/>
        public bool anotherAdmin {
            get {
                return this.anotherAdminField;
            }
            set {
                this.anotherAdminField = value;
            }
        }
        
        /// <remarks/>
        public string INN {
            get {
                return this.iNNField;
            }
            set {
                this.iNNField = value;
            }
        }
        
        /// <remarks/>
        public string KPP {
            get {
                return this.kPPField;
            }
            set {
                this.kPPField = value;
            }
        }
        
        /// <remarks/>
        public string KBK {
            get {
                return this.kBKField;
            }
            set {
                this.kBKField = value;
            }
        }
        
        /// <remarks/>
        public OKTMORef OKTMOInfo {
            get {
                return this.oKTMOInfoField;
            }
            set {
                this.oKTMOInfoField = value;
            }
        }
        
        /// <remarks/>
        public string bankAccount {
            get {
                return this.bankAccountField;
            }
            set {
                this.bankAccountField = value;
            }
        }
        
        /// <remarks/>
        public string ksNumber {
            get {
                return this.ksNumberField;
            }
            set {
                this.ksNumberField = value;
            }
        }
        
        /// <remarks/>
        public string bik {
            get {
                return this.bikField;
            }
            set {
                this.bikField = value;
            }
        }
        
        /// <remarks/>
        public string counterpartyName {
            get {
                return this.counterpartyNameField;
            }
            set {
                this.counterpartyNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class applicationGuaranteePaymentInfoTypeAccountBudgetAccountBudgetCustomer : IAccountBudget {
        
        private bool customerAdminField;
        private string iNNField;
        private string kPPField;
        private string kBKField;
        private OKTMORef oKTMOInfoField;
        private string bankAccountField;
        private string ksNumberField;
        private string bikField;
        private string counterpartyNameField;

        public string INNValue { get { return INN; } }

        public string KPPValue { get { return KPP; } }

        public string KBKValue { get { return KBK; } }


        public bool CustomerIsAdmin { get { return true; } }

        /// <remarks/>
        public applicationGuaranteePaymentInfoTypeAccountBudgetAccountBudgetCustomer() {
            this.customerAdminField = true;
        }
        
        /// <remarks/>
        public bool customerAdmin {
            get {
                return this.customerAdminField;
            }
            set {
                this.customerAdminField = value;
            }
        }
        
        /// <remarks/>
        public string INN {
            get {
                return this.iNNField;
            }
            set {
                this.iNNField = value;
            }
        }
        
        /// <remarks/>
        public string KPP {
            get {
                return this.kPPField;
            }
            set {
                this.kPPField = value;
            }
        }
        
        /// <remarks/>
        public string KBK {
            get {
                return this.kBKField;
            }
            set {
                this.kBKField = value;
            }
        }
        
        /// <remarks/>
        public OKTMORef OKTMOInfo {
            get {
                return this.oKTMOInfoField;
            }
            set {
                this.oKTMOInfoField = value;
            }
        }
        
        /// <remarks/>
        public string bankAccount {
            get {
                return this.bankAccountField;
            }
            set {
                this.bankAccountField = value;
            }
        }
        
        /// <remarks/>
        public string ksNumber {
            get {
                return this.ksNumberField;
            }
            set {
                this.ksNumberField = value;
            }
        }
        
        /// <remarks/>
        public string bik {
            get {
                return this.bikField;
            }
            set {
                this.bikField = value;
            }
        }
        
        /// <remarks/>
        public string counterpartyName {
            get {
                return this.counterpartyNameField;
            }
            set {
                this.counterpartyNameField = value;
            }
        }
    }
}
