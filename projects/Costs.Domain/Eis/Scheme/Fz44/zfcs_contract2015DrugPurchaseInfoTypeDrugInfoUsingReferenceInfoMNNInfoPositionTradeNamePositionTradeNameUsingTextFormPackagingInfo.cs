namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormPackagingInfo {
        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeNamePackagingsInfoPackagingInfoPrimaryPackagingInfo primaryPackagingInfoField;

        private int packaging1QuantityField;

        private int packaging2QuantityField;

        private decimal sumaryPackagingQuantityField;

        private bool sumaryPackagingQuantityFieldSpecified;

        private string completenessField;

        private decimal drugQuantityField;

        private bool drugQuantityFieldSpecified;

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeNamePackagingsInfoPackagingInfoPrimaryPackagingInfo primaryPackagingInfo {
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
        public decimal sumaryPackagingQuantity {
            get {
                return this.sumaryPackagingQuantityField;
            }
            set {
                this.sumaryPackagingQuantityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sumaryPackagingQuantitySpecified {
            get {
                return this.sumaryPackagingQuantityFieldSpecified;
            }
            set {
                this.sumaryPackagingQuantityFieldSpecified = value;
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
        public decimal drugQuantity {
            get {
                return this.drugQuantityField;
            }
            set {
                this.drugQuantityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool drugQuantitySpecified {
            get {
                return this.drugQuantityFieldSpecified;
            }
            set {
                this.drugQuantityFieldSpecified = value;
            }
        }
    }
}
