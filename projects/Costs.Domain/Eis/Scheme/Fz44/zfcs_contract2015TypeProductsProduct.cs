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

        private decimal quantityField;

        private string priceField;

        private bool volumeTextFormSpecifiedField;

        private string sumField;

        private VATRef VATRateInfoField;

        private object ItemField;

        private string volumeTextFormField;

        private string nameField;

        private bool isMedicalProductSpecifiedField;

        private bool isMedicalProductField;

        private zfcs_contract2015TypeProductsProductMedicalProductInfo medicalProductInfoField;

        private ItemChoiceType19 ItemElementNameField;

        private zfcs_contractOKEIType OKEIField;

        private bool sidSpecifiedField;

        private long sidField;

        private string externalSidField;

        private bool typeSpecifiedField;

        private productTypeEnumType typeField;

        private bool purchaseObjectSidSpecifiedField;

        private long purchaseObjectSidField;

        private bool volumeSpecifyingMethodSpecifiedField;

        private volumeSpecifyingMethodEnum volumeSpecifyingMethodField;

        private zfcs_contract2015DrugPurchaseInfoType drugPurchaseObjectInfoField;

        private zfcs_countryRef[] originCountryField;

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
        public decimal quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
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
        public bool volumeTextFormSpecified {
            get {
                return this.volumeTextFormSpecifiedField;
            }
            set {
                this.volumeTextFormSpecifiedField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://zakupki.gov.ru/oos/base/1")]
        public VATRef VATRateInfo {
            get {
                return this.VATRateInfoField;
            }
            set {
                this.VATRateInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KTRU", typeof(zfcs_contract2015PurchaseObjectInfoTypeKTRU))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD", typeof(zfcs_OKPDRef))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD2", typeof(zfcs_OKPDRef))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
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
        public bool isMedicalProduct {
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType19 ItemElementName {
            get {
                return this.ItemElementNameField;
            }
            set {
                this.ItemElementNameField = value;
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
        public productTypeEnumType type {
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
        public long purchaseObjectSid {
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
        public volumeSpecifyingMethodEnum volumeSpecifyingMethod {
            get {
                return this.volumeSpecifyingMethodField;
            }
            set {
                this.volumeSpecifyingMethodField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoType drugPurchaseObjectInfo {
            get {
                return this.drugPurchaseObjectInfoField;
            }
            set {
                this.drugPurchaseObjectInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("originCountry")]
        public zfcs_countryRef[] originCountry {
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
