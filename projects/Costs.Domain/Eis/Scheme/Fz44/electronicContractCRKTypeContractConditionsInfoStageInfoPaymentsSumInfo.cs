namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class electronicContractCRKTypeContractConditionsInfoStageInfoPaymentsSumInfo {
        
        private string paymentsSumField;
        
        private electronicContractCRKTypeContractConditionsInfoStageInfoPaymentsSumInfoAdvancePaymentSumInfo advancePaymentSumInfoField;
        
        private electronicContractCRKTypeContractConditionsInfoStageInfoPaymentsSumInfoBudgetFinancingsInfo[] budgetFinancingsInfoField;

        private electronicContractCRKTypeContractConditionsInfoStageInfoPaymentsSumInfoNonbudgetFinancingsInfo[] nonbudgetFinancingsInfoField;
        
        public string paymentsSum {
            get {
                return this.paymentsSumField;
            }
            set {
                this.paymentsSumField = value;
            }
        }

        public electronicContractCRKTypeContractConditionsInfoStageInfoPaymentsSumInfoAdvancePaymentSumInfo advancePaymentSumInfo {
            get {
                return this.advancePaymentSumInfoField;
            }
            set {
                this.advancePaymentSumInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("budgetFinancingsInfo")]
        public electronicContractCRKTypeContractConditionsInfoStageInfoPaymentsSumInfoBudgetFinancingsInfo[] budgetFinancingsInfo {
            get {
                return this.budgetFinancingsInfoField;
            }
            set {
                this.budgetFinancingsInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nonbudgetFinancingsInfo")]
        public electronicContractCRKTypeContractConditionsInfoStageInfoPaymentsSumInfoNonbudgetFinancingsInfo[] nonbudgetFinancingsInfo {
            get {
                return this.nonbudgetFinancingsInfoField;
            }
            set {
                this.nonbudgetFinancingsInfoField = value;
            }
        }
    }
}
