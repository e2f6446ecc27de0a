namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObject {

        private zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObjectCustomerQuantity[] customerQuantitiesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("customerQuantity", IsNullable=false)]
        public zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObjectCustomerQuantity[] customerQuantities {
            get {
                return this.customerQuantitiesField;
            }
            set {
                this.customerQuantitiesField = value;
            }
        }

        private zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObjectQuantity quantityField;

        /// <remarks/>
        public zfcs_notificationZPTypeLotPurchaseObjectsPurchaseObjectQuantity quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }

        private object ItemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KTRU", typeof(zfcs_lotZKTypePurchaseObjectsPurchaseObjectKTRU))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD2", typeof(zfcs_lotZKTypePurchaseObjectsPurchaseObjectOKPD2))]
        public object Item {
            get {
                return this.ItemField;
            }
            set {
                this.ItemField = value;
            }
        }

        private zfcs_contractOKEIType OKEIField;

        /// <remarks/>
        public zfcs_contractOKEIType OKEI {
            get {
                return this.OKEIField;
            }
            set {
                this.OKEIField = value;
            }
        }

        private string priceField;

        /// <remarks/>
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }

        private string sumField;

        /// <remarks/>
        public string sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }

        private bool isMedicalProductField;

        /// <remarks/>
        public bool isMedicalProduct {
            get {
                return this.isMedicalProductField;
            }
            set {
                this.isMedicalProductField = value;
            }
        }

        private bool isMedicalProductSpecifiedField;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isMedicalProductSpecified {
            get {
                return this.isMedicalProductSpecifiedField;
            }
            set {
                this.isMedicalProductSpecifiedField = value;
            }
        }

        private string nameField;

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
