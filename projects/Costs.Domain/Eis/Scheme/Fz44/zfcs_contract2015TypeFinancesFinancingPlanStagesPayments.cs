namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeFinancesFinancingPlanStagesPayments {
        private zfcs_contract2015TypeFinancesFinancingPlanStagesPaymentsPaymentYearInfo[] paymentYearsInfoField;

        private string paymentSumField;

        private int paymentMonthField;

        private bool paymentMonthFieldSpecified;

        private int paymentYearField;

        private string commentField;

        private ItemsChoiceType3[] ItemsElementNameField;

        private object[] ItemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType3[] ItemsElementName {
            get {
                return this.ItemsElementNameField;
            }
            set {
                this.ItemsElementNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KBK", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("KBK2016", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("KVR", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("notSpecified", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("targetArticle", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("financingReceiptCode", typeof(receiptCodesRef))]
        [System.Xml.Serialization.XmlElementAttribute("receiptCode", typeof(receiptCodesRef))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("paymentYearInfo", IsNullable=false)]
        public zfcs_contract2015TypeFinancesFinancingPlanStagesPaymentsPaymentYearInfo[] paymentYearsInfo {
            get {
                return this.paymentYearsInfoField;
            }
            set {
                this.paymentYearsInfoField = value;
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
