namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfo {
        private bool isNarcoticField;

        private purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfo objectInfoUsingReferenceInfoField;

        private bool isZNVLPSpecifiedField;

        private bool isZNVLPField;

        private bool isNarcoticSpecifiedField;

        private object[] ItemsField;

        private ItemsChoiceType29[] ItemsElementNameField;

        private string nameField;

        private long sidField;

        private bool sidFieldSpecified;

        private string externalSidField;

        private restrictionsInfoType restrictionsInfoField;

        /// <remarks/>
        public bool isNarcotic {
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
        public bool isZNVLP {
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("drugQuantityCustomersInfo", typeof(purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfoDrugQuantityCustomersInfo))]
        [System.Xml.Serialization.XmlElementAttribute("price", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("quantityUndefined", typeof(purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfoQuantityUndefined))]
        [System.Xml.Serialization.XmlElementAttribute("sum", typeof(string))]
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
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType29[] ItemsElementName {
            get {
                return this.ItemsElementNameField;
            }
            set {
                this.ItemsElementNameField = value;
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
        public restrictionsInfoType restrictionsInfo {
            get {
                return this.restrictionsInfoField;
            }
            set {
                this.restrictionsInfoField = value;
            }
        }

    }
}
