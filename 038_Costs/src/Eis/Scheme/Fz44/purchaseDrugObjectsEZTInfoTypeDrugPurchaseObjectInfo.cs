namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfo {
        private string isNarcoticField;

        private purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfo objectInfoUsingReferenceInfoField;

        private bool isZNVLPSpecifiedField;

        private string isZNVLPField;

        private bool isNarcoticSpecifiedField;

        /// <remarks/>
        public string isNarcotic {
            get {
                return this.isNarcoticField;
            }
            set {
                this.isNarcoticField = value;
            }
        }

        /// <remarks/>
        public purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfo objectInfoUsingReferenceInfo {
            get {
                return this.objectInfoUsingReferenceInfoField;
            }
            set {
                this.objectInfoUsingReferenceInfoField = value;
            }
        }

        /// <remarks/>
        public bool isZNVLPSpecified {
            get {
                return this.isZNVLPSpecifiedField;
            }
            set {
                this.isZNVLPSpecifiedField = value;
            }
        }

        /// <remarks/>
        public string isZNVLP {
            get {
                return this.isZNVLPField;
            }
            set {
                this.isZNVLPField = value;
            }
        }

        /// <remarks/>
        public bool isNarcoticSpecified {
            get {
                return this.isNarcoticSpecifiedField;
            }
            set {
                this.isNarcoticSpecifiedField = value;
            }
        }

    }
}
