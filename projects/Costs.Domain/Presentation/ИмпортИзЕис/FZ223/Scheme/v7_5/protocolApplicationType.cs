namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class protocolApplicationType {
        
        private System.DateTime applicationDateField;
        
        private string applicationNumberField;
        
        private bool notDishonestField;
        
        private bool notDishonestFieldSpecified;
        
        private bool providerField;
        
        private object itemField;
        
        private object[] itemsField;
        
        private string commodityAmountField;
        
        private string contractExecutionTermField;
        
        private acceptedType2 acceptedField;
        
        private bool acceptedFieldSpecified;
        
        private winnerIndication winnerIndicationField;
        
        private bool winnerIndicationFieldSpecified;
        
        private protocolExtendBlockFieldType[] extendFieldsField;
        
        private applicationLotCriteriaType[] criteriaField;
        
        public System.DateTime applicationDate {
            get {
                return this.applicationDateField;
            }
            set {
                this.applicationDateField = value;
            }
        }
        
        public string applicationNumber {
            get {
                return this.applicationNumberField;
            }
            set {
                this.applicationNumberField = value;
            }
        }
        
        public bool notDishonest {
            get {
                return this.notDishonestField;
            }
            set {
                this.notDishonestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notDishonestSpecified {
            get {
                return this.notDishonestFieldSpecified;
            }
            set {
                this.notDishonestFieldSpecified = value;
            }
        }
        
        public bool provider {
            get {
                return this.providerField;
            }
            set {
                this.providerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nonResidentInfo", typeof(nonResidentInfoType))]
        [System.Xml.Serialization.XmlElementAttribute("supplierInfo", typeof(supplierMainInfoType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("currency", typeof(currencyType))]
        [System.Xml.Serialization.XmlElementAttribute("price", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("priceInfo", typeof(string))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        public string commodityAmount {
            get {
                return this.commodityAmountField;
            }
            set {
                this.commodityAmountField = value;
            }
        }
        
        public string contractExecutionTerm {
            get {
                return this.contractExecutionTermField;
            }
            set {
                this.contractExecutionTermField = value;
            }
        }
        
        public acceptedType2 accepted {
            get {
                return this.acceptedField;
            }
            set {
                this.acceptedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acceptedSpecified {
            get {
                return this.acceptedFieldSpecified;
            }
            set {
                this.acceptedFieldSpecified = value;
            }
        }
        
        public winnerIndication winnerIndication {
            get {
                return this.winnerIndicationField;
            }
            set {
                this.winnerIndicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool winnerIndicationSpecified {
            get {
                return this.winnerIndicationFieldSpecified;
            }
            set {
                this.winnerIndicationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("protocolExtendField", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public protocolExtendBlockFieldType[] extendFields {
            get {
                return this.extendFieldsField;
            }
            set {
                this.extendFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("applicationLotCriteria", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public applicationLotCriteriaType[] criteria {
            get {
                return this.criteriaField;
            }
            set {
                this.criteriaField = value;
            }
        }
    }
}
