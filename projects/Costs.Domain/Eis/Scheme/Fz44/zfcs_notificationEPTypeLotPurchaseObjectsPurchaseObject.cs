namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObject {
        private zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectCustomerQuantity[] customerQuantitiesField;

        private zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectQuantity quantityField;

        private object ItemField;

        private zfcs_contractOKEIType OKEIField;

        private string priceField;

        private string sumField;

        private bool isMedicalProductSpecifiedField;

        private bool isMedicalProductField;

        private string nameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("customerQuantity", IsNullable=false)]
        public zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectCustomerQuantity[] customerQuantities {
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
        [System.Xml.Serialization.XmlElementAttribute("KTRU", typeof(zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectKTRU))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD2", typeof(zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectOKPD2))]
        public object Item {
            get {
                return this.ItemField;
            }
            set {
                this.ItemField = value;
            }
        }

        /// <remarks/>
        public zfcs_contractOKEIType OKEI {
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
        public bool isMedicalProduct {
            get {
                return this.isMedicalProductField;
            }
            set {
                this.isMedicalProductField = value;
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

    }
}
