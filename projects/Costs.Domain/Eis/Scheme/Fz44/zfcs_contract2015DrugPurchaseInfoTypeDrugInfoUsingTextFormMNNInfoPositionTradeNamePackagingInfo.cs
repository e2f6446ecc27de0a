namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfoPositionTradeNamePackagingInfo {
        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfoPositionTradeNamePackagingInfoPrimaryPackagingInfo primaryPackagingInfoField;

        private int packaging1QuantityField;

        private int packaging2QuantityField;

        private bool sumaryPackagingQuantitySpecifiedField;

        private decimal sumaryPackagingQuantityField;

        private string completenessField;

        private bool drugQuantitySpecifiedField;

        private decimal drugQuantityField;

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfoPositionTradeNamePackagingInfoPrimaryPackagingInfo primaryPackagingInfo {
            get {
                return this.primaryPackagingInfoField;
            }
            set {
                this.primaryPackagingInfoField = value;
            }
        }

        /// <remarks/>
        public int packaging1Quantity {
            get {
                return this.packaging1QuantityField;
            }
            set {
                this.packaging1QuantityField = value;
            }
        }

        /// <remarks/>
        public int packaging2Quantity {
            get {
                return this.packaging2QuantityField;
            }
            set {
                this.packaging2QuantityField = value;
            }
        }

        /// <remarks/>
        public bool sumaryPackagingQuantitySpecified {
            get {
                return this.sumaryPackagingQuantitySpecifiedField;
            }
            set {
                this.sumaryPackagingQuantitySpecifiedField = value;
            }
        }

        /// <remarks/>
        public decimal sumaryPackagingQuantity {
            get {
                return this.sumaryPackagingQuantityField;
            }
            set {
                this.sumaryPackagingQuantityField = value;
            }
        }

        /// <remarks/>
        public string completeness {
            get {
                return this.completenessField;
            }
            set {
                this.completenessField = value;
            }
        }

        /// <remarks/>
        public bool drugQuantitySpecified {
            get {
                return this.drugQuantitySpecifiedField;
            }
            set {
                this.drugQuantitySpecifiedField = value;
            }
        }

        /// <remarks/>
        public decimal drugQuantity {
            get {
                return this.drugQuantityField;
            }
            set {
                this.drugQuantityField = value;
            }
        }

    }
}
