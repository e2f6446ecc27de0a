namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class drugInterchangeReferenceInfoEZTTypeDrugInfo {
        private string drugInfoUsingReferenceInfoField;

        private bool drugQuantitySpecifiedField;

        private string drugQuantityField;

        private bool quantityMultiplierSpecifiedField;

        private string quantityMultiplierField;

        /// <remarks/>
        public string drugInfoUsingReferenceInfo {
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
        public string drugQuantity {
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
        public string quantityMultiplier {
            get {
                return this.quantityMultiplierField;
            }
            set {
                this.quantityMultiplierField = value;
            }
        }

    }
}
