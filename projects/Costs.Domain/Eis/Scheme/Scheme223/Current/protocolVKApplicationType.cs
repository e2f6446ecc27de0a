namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    /// <summary>
    /// Атрибутивная информация заявки
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class protocolVKApplicationType {
        
        private System.DateTime applicationDateField;

        private string applicationNumberField;

        private bool notDishonestField;

        private bool notDishonestFieldSpecified;

        private bool providerField;

        private bool providerFieldSpecified;

        private object itemField;

        private object[] itemsField;

        private string commodityAmountField;

        private string contractExecutionTermField;

        private string conditionProposalsField;

        private appliedDocumentType[] appliedDocumentsListField;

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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool providerSpecified {
            get {
                return this.providerFieldSpecified;
            }
            set {
                this.providerFieldSpecified = value;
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

        public string conditionProposals {
            get {
                return this.conditionProposalsField;
            }
            set {
                this.conditionProposalsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("appliedDocuments", IsNullable=false)]
        public appliedDocumentType[] appliedDocumentsList {
            get {
                return this.appliedDocumentsListField;
            }
            set {
                this.appliedDocumentsListField = value;
            }
        }
    }
}
