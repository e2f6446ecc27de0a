namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfoPackagingInfo {
        private bool packaging1QuantitySpecifiedField;

        private int packaging1QuantityField;

        private bool packaging2QuantitySpecifiedField;

        private int packaging2QuantityField;

        private bool sumaryPackagingQuantitySpecifiedField;

        private decimal sumaryPackagingQuantityField;

        /// <remarks/>
        public bool packaging1QuantitySpecified {
            get {
                return this.packaging1QuantitySpecifiedField;
            }
            set {
                this.packaging1QuantitySpecifiedField = value;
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
        public bool packaging2QuantitySpecified {
            get {
                return this.packaging2QuantitySpecifiedField;
            }
            set {
                this.packaging2QuantitySpecifiedField = value;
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

    }
}
