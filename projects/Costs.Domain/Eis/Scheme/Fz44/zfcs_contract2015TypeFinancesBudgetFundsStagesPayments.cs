namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeFinancesBudgetFundsStagesPayments {
        private string itemField;

        private ItemChoiceType15 itemElementNameField;

        private string paymentSumField;

        private int paymentMonthField;

        private bool paymentMonthFieldSpecified;

        private int paymentYearField;

        private string commentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KBK", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("KBK2016", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("KVR", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("targetArticle", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType15 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }

        /// <remarks/>
        public string paymentSum {
            get {
                return this.paymentSumField;
            }
            set {
                this.paymentSumField = value;
            }
        }

        /// <remarks/>
        public int paymentMonth {
            get {
                return this.paymentMonthField;
            }
            set {
                this.paymentMonthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paymentMonthSpecified {
            get {
                return this.paymentMonthFieldSpecified;
            }
            set {
                this.paymentMonthFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int paymentYear {
            get {
                return this.paymentYearField;
            }
            set {
                this.paymentYearField = value;
            }
        }

        /// <remarks/>
        public string comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
    }
}
