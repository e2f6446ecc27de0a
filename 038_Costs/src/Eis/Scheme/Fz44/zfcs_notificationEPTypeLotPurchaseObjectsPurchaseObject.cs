namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObject {
        private string customerQuantitiesField;

        private zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectQuantity quantityField;

        private string ItemField;

        private string OKEIField;

        private string priceField;

        private string sumField;

        private bool isMedicalProductSpecifiedField;

        private string isMedicalProductField;

        private zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectName nameField;

        /// <remarks/>
        public string customerQuantities {
            get {
                return this.customerQuantitiesField;
            }
            set {
                this.customerQuantitiesField = value;
            }
        }

        /// <remarks/>
        public zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectQuantity quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }

        /// <remarks/>
        public string Item {
            get {
                return this.ItemField;
            }
            set {
                this.ItemField = value;
            }
        }

        /// <remarks/>
        public string OKEI {
            get {
                return this.OKEIField;
            }
            set {
                this.OKEIField = value;
            }
        }

        /// <remarks/>
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }

        /// <remarks/>
        public string sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }

        /// <remarks/>
        public bool isMedicalProductSpecified {
            get {
                return this.isMedicalProductSpecifiedField;
            }
            set {
                this.isMedicalProductSpecifiedField = value;
            }
        }

        /// <remarks/>
        public string isMedicalProduct {
            get {
                return this.isMedicalProductField;
            }
            set {
                this.isMedicalProductField = value;
            }
        }

        /// <remarks/>
        public zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectName name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

    }
}
