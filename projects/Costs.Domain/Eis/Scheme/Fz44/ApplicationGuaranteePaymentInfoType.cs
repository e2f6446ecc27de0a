namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class applicationGuaranteePaymentInfoType : IPaymentInfo {
        
        private string amountField;
        private paymentPropertysType accountField;
        private applicationGuaranteePaymentInfoTypeAccountBudget accountBudgetField;
        private string procedureInfoField;
        private double partField;
        private bool partFieldSpecified;

        #region IPaymentInfo Members

        public string bik
        {
            get { return account?.bik; }
            set { if (account != null) { account.bik = value; } }
        }

        public string settlementAccount
        {
            get { return account?.settlementAccount; }
            set { if (account != null) { account.settlementAccount = value; } }
        }

        public string personalAccount
        {
            get { return account?.personalAccount; }
            set { if (account != null) { account.personalAccount = value; } }
        }

        public string receiptCode
        {
            get { return account?.receiptCode?.code; }
        }

        #endregion

        /// <remarks/>
        public string amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        /// <remarks/>
        public paymentPropertysType account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
            }
        }
        
        /// <remarks/>
        public applicationGuaranteePaymentInfoTypeAccountBudget accountBudget {
            get {
                return this.accountBudgetField;
            }
            set {
                this.accountBudgetField = value;
            }
        }
        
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
        public double part {
            get {
                return this.partField;
            }
            set {
                this.partField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partSpecified {
            get {
                return this.partFieldSpecified;
            }
            set {
                this.partFieldSpecified = value;
            }
        }
    }
}
