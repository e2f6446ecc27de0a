namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptance {
        private long sidField;

        private bool sidFieldSpecified;

        private string externalSidField;

        private string codeField;

        private string nameField;

        private System.DateTime documentDateField;

        private string documentNumField;

        private System.DateTime deliveryAcceptDateField;

        private bool deliveryAcceptDateFieldSpecified;

        private System.DateTime deliveryAcceptDateEDIField;

        private bool deliveryAcceptDateEDIFieldSpecified;

        private object itemField;

        private bool isCalculateVATTotalsField;

        private bool isCalculateVATTotalsFieldSpecified;

        private zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceVATRateSumInfo[] vATRateSumsInfoField;

        private zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceAmountsReducedByTaxesInfo amountsReducedByTaxesInfoField;

        private zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceHoldingUnfulfilledClaimsPenaltiesSumsInfo holdingUnfulfilledClaimsPenaltiesSumsInfoField;

        /// <remarks/>
        public zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceAmountsReducedByTaxesInfo amountsReducedByTaxesInfo {
            get {
                return this.amountsReducedByTaxesInfoField;
            }
            set {
                this.amountsReducedByTaxesInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceHoldingUnfulfilledClaimsPenaltiesSumsInfo holdingUnfulfilledClaimsPenaltiesSumsInfo {
            get {
                return this.holdingUnfulfilledClaimsPenaltiesSumsInfoField;
            }
            set {
                this.holdingUnfulfilledClaimsPenaltiesSumsInfoField = value;
            }
        }

        /// <remarks/>
        public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sidSpecified {
            get {
                return this.sidFieldSpecified;
            }
            set {
                this.sidFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string externalSid {
            get {
                return this.externalSidField;
            }
            set {
                this.externalSidField = value;
            }
        }

        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime documentDate {
            get {
                return this.documentDateField;
            }
            set {
                this.documentDateField = value;
            }
        }

        /// <remarks/>
        public string documentNum {
            get {
                return this.documentNumField;
            }
            set {
                this.documentNumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime deliveryAcceptDate {
            get {
                return this.deliveryAcceptDateField;
            }
            set {
                this.deliveryAcceptDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveryAcceptDateSpecified {
            get {
                return this.deliveryAcceptDateFieldSpecified;
            }
            set {
                this.deliveryAcceptDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime deliveryAcceptDateEDI {
            get {
                return this.deliveryAcceptDateEDIField;
            }
            set {
                this.deliveryAcceptDateEDIField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveryAcceptDateEDISpecified {
            get {
                return this.deliveryAcceptDateEDIFieldSpecified;
            }
            set {
                this.deliveryAcceptDateEDIFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("supplierAccountsDetailContractInfo", typeof(zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceSupplierAccountsDetailContractInfo))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        /// <remarks/>
        public bool isCalculateVATTotals {
            get {
                return this.isCalculateVATTotalsField;
            }
            set {
                this.isCalculateVATTotalsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isCalculateVATTotalsSpecified {
            get {
                return this.isCalculateVATTotalsFieldSpecified;
            }
            set {
                this.isCalculateVATTotalsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("VATRateSumInfo", IsNullable=false)]
        public zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceVATRateSumInfo[] VATRateSumsInfo {
            get {
                return this.vATRateSumsInfoField;
            }
            set {
                this.vATRateSumsInfoField = value;
            }
        }
    }
}
