namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeProductsProduct {
        private bool quantitySpecifiedField;

        private string quantityField;

        private zfcs_contract2015TypeProductsProductPrice priceField;

        private bool volumeTextFormSpecifiedField;

        private zfcs_contract2015TypeProductsProductSum sumField;

        private string VATRateInfoField;

        private string ItemField;

        private string volumeTextFormField;

        private string nameField;

        private bool isMedicalProductSpecifiedField;

        private string isMedicalProductField;

        private zfcs_contract2015TypeProductsProductMedicalProductInfo medicalProductInfoField;

        private string ItemElementNameField;

        private string OKEIField;

        private bool sidSpecifiedField;

        private long sidField;

        private string externalSidField;

        private bool typeSpecifiedField;

        private string typeField;

        private bool purchaseObjectSidSpecifiedField;

        private string purchaseObjectSidField;

        private bool volumeSpecifyingMethodSpecifiedField;

        private string volumeSpecifyingMethodField;

        private string drugPurchaseObjectInfoField;

        private string originCountryField;

        private zfcs_contract2015TypeProductsProductKTRUNotUsingReason KTRUNotUsingReasonField;

        /// <remarks/>
        public bool quantitySpecified {
            get {
                return this.quantitySpecifiedField;
            }
            set {
                this.quantitySpecifiedField = value;
            }
        }

        /// <remarks/>
        public string quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015TypeProductsProductPrice price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }

        /// <remarks/>
        public bool volumeTextFormSpecified {
            get {
                return this.volumeTextFormSpecifiedField;
            }
            set {
                this.volumeTextFormSpecifiedField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015TypeProductsProductSum sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }

        /// <remarks/>
        public string VATRateInfo {
            get {
                return this.VATRateInfoField;
            }
            set {
                this.VATRateInfoField = value;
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
        public string volumeTextForm {
            get {
                return this.volumeTextFormField;
            }
            set {
                this.volumeTextFormField = value;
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
        public zfcs_contract2015TypeProductsProductMedicalProductInfo medicalProductInfo {
            get {
                return this.medicalProductInfoField;
            }
            set {
                this.medicalProductInfoField = value;
            }
        }

        /// <remarks/>
        public string ItemElementName {
            get {
                return this.ItemElementNameField;
            }
            set {
                this.ItemElementNameField = value;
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
        public bool sidSpecified {
            get {
                return this.sidSpecifiedField;
            }
            set {
                this.sidSpecifiedField = value;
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
        public string externalSid {
            get {
                return this.externalSidField;
            }
            set {
                this.externalSidField = value;
            }
        }

        /// <remarks/>
        public bool typeSpecified {
            get {
                return this.typeSpecifiedField;
            }
            set {
                this.typeSpecifiedField = value;
            }
        }

        /// <remarks/>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        public bool purchaseObjectSidSpecified {
            get {
                return this.purchaseObjectSidSpecifiedField;
            }
            set {
                this.purchaseObjectSidSpecifiedField = value;
            }
        }

        /// <remarks/>
        public string purchaseObjectSid {
            get {
                return this.purchaseObjectSidField;
            }
            set {
                this.purchaseObjectSidField = value;
            }
        }

        /// <remarks/>
        public bool volumeSpecifyingMethodSpecified {
            get {
                return this.volumeSpecifyingMethodSpecifiedField;
            }
            set {
                this.volumeSpecifyingMethodSpecifiedField = value;
            }
        }

        /// <remarks/>
        public string volumeSpecifyingMethod {
            get {
                return this.volumeSpecifyingMethodField;
            }
            set {
                this.volumeSpecifyingMethodField = value;
            }
        }

        /// <remarks/>
        public string drugPurchaseObjectInfo {
            get {
                return this.drugPurchaseObjectInfoField;
            }
            set {
                this.drugPurchaseObjectInfoField = value;
            }
        }

        /// <remarks/>
        public string originCountry {
            get {
                return this.originCountryField;
            }
            set {
                this.originCountryField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015TypeProductsProductKTRUNotUsingReason KTRUNotUsingReason {
            get {
                return this.KTRUNotUsingReasonField;
            }
            set {
                this.KTRUNotUsingReasonField = value;
            }
        }

    }
}
