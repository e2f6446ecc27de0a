namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class electronicContractCRKTypeContractConditionsInfoStageInfoPaymentsSumInfoNonbudgetFinancingsInfo {
        
        private long sidField;
        
        private bool sidFieldSpecified;
        
        private string externalSidField;
        
        private object[] itemsField;
        
        private ItemsChoiceType32[] itemsElementNameField;
        
        private bool isAdvancePaymentField;
        
        private bool isAdvancePaymentFieldSpecified;
        
        private paymentYearInfoType[] paymentYearsInfoField;
        
        public electronicContractCRKTypeContractConditionsInfoStageInfoPaymentsSumInfoNonbudgetFinancingsInfo() {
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
        
        [System.Xml.Serialization.XmlElementAttribute("KBK", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("KOKS", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("KVR", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("notSpecified", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("receiptCode", typeof(receiptCodesRef))]
        [System.Xml.Serialization.XmlElementAttribute("targetArticle", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType32[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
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
