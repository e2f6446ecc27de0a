namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class drugInterchangeReferenceInfoEZTTypeDrugInfo {
        private drugInfoType drugInfoUsingReferenceInfoField;

        private bool drugQuantitySpecifiedField;

        private decimal drugQuantityField;

        private bool quantityMultiplierSpecifiedField;

        private decimal quantityMultiplierField;

        /// <remarks/>
        public drugInfoType drugInfoUsingReferenceInfo {
            get {
                return this.drugInfoUsingReferenceInfoField;
            }
            set {
                this.drugInfoUsingReferenceInfoField = value;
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

        /// <remarks/>
        public bool quantityMultiplierSpecified {
            get {
                return this.quantityMultiplierSpecifiedField;
            }
            set {
                this.quantityMultiplierSpecifiedField = value;
            }
        }

        /// <remarks/>
        public decimal quantityMultiplier {
            get {
                return this.quantityMultiplierField;
            }
            set {
                this.quantityMultiplierField = value;
            }
        }

    }
}
