namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class electronicContractCRKTypeContractConditionsInfoStageInfoPaymentsSumInfoBudgetFinancingsInfo {
        
        private long sidField;
        
        private bool sidFieldSpecified;
        
        private string externalSidField;
        
        private string kBKField;
        
        private KOKSRef kOKSCodeInfoField;
        
        private bool isAdvancePaymentField;
        
        private bool isAdvancePaymentFieldSpecified;
        
        private paymentYearInfoType[] paymentYearsInfoField;
        
        public electronicContractCRKTypeContractConditionsInfoStageInfoPaymentsSumInfoBudgetFinancingsInfo() {
            this.isAdvancePaymentField = true;
        }
        
        public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sidSpecified {
            get {
                return this.sidFieldSpecified;
            }
            set {
                this.sidFieldSpecified = value;
            }
        }
        
        public string externalSid {
            get {
                return this.externalSidField;
            }
            set {
                this.externalSidField = value;
            }
        }
        
        public string KBK {
            get {
                return this.kBKField;
            }
            set {
                this.kBKField = value;
            }
        }
        
        public KOKSRef KOKSCodeInfo {
            get {
                return this.kOKSCodeInfoField;
            }
            set {
                this.kOKSCodeInfoField = value;
            }
        }
        
        public bool isAdvancePayment {
            get {
                return this.isAdvancePaymentField;
            }
            set {
                this.isAdvancePaymentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAdvancePaymentSpecified {
            get {
                return this.isAdvancePaymentFieldSpecified;
            }
            set {
                this.isAdvancePaymentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("paymentYearInfo", IsNullable=false)]
        public paymentYearInfoType[] paymentYearsInfo {
            get {
                return this.paymentYearsInfoField;
            }
            set {
                this.paymentYearsInfoField = value;
            }
        }
    }
}
