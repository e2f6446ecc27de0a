namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjectsQuantityDrugContractSubject {
        private object itemField;

        private zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjectsQuantityDrugContractSubjectProduct productField;

        private zfcs_contractProcedure2015SearchDrugProductsAttrsType drugProductInfoField;

        private decimal consumerPackagesQuantityField;

        private decimal sumaryDrugQuantityField;

        private bool sumaryDrugQuantityFieldSpecified;

        private VATRateEnum vATRateField;

        private bool vATRateFieldSpecified;

        private VATRef vATRateInfoField;

        private string vATRURField;

        private string drugSeriesField;

        private System.DateTime expirationDateField;

        private zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjectsQuantityDrugContractSubjectPricesZNVLPInfo pricesZNVLPInfoField;

        private string fulfilmentCostRURField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("externalSid", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("sid", typeof(long))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        /// <remarks/>
        public zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjectsQuantityDrugContractSubjectProduct product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }

        /// <remarks/>
        public zfcs_contractProcedure2015SearchDrugProductsAttrsType drugProductInfo {
            get {
                return this.drugProductInfoField;
            }
            set {
                this.drugProductInfoField = value;
            }
        }

        /// <remarks/>
        public decimal consumerPackagesQuantity {
            get {
                return this.consumerPackagesQuantityField;
            }
            set {
                this.consumerPackagesQuantityField = value;
            }
        }

        /// <remarks/>
        public decimal sumaryDrugQuantity {
            get {
                return this.sumaryDrugQuantityField;
            }
            set {
                this.sumaryDrugQuantityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sumaryDrugQuantitySpecified {
            get {
                return this.sumaryDrugQuantityFieldSpecified;
            }
            set {
                this.sumaryDrugQuantityFieldSpecified = value;
            }
        }

        /// <remarks/>
        public VATRateEnum VATRate {
            get {
                return this.vATRateField;
            }
            set {
                this.vATRateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VATRateSpecified {
            get {
                return this.vATRateFieldSpecified;
            }
            set {
                this.vATRateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://zakupki.gov.ru/oos/base/1")]
        public VATRef VATRateInfo {
            get {
                return this.vATRateInfoField;
            }
            set {
                this.vATRateInfoField = value;
            }
        }

        /// <remarks/>
        public string VATRUR {
            get {
                return this.vATRURField;
            }
            set {
                this.vATRURField = value;
            }
        }

        /// <remarks/>
        public string drugSeries {
            get {
                return this.drugSeriesField;
            }
            set {
                this.drugSeriesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime expirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }

        /// <remarks/>
        public zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjectsQuantityDrugContractSubjectPricesZNVLPInfo pricesZNVLPInfo {
            get {
                return this.pricesZNVLPInfoField;
            }
            set {
                this.pricesZNVLPInfoField = value;
            }
        }

        /// <remarks/>
        public string fulfilmentCostRUR {
            get {
                return this.fulfilmentCostRURField;
            }
            set {
                this.fulfilmentCostRURField = value;
            }
        }
    }
}
