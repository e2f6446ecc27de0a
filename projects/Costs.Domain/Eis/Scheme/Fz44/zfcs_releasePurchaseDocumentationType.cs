namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_releasePurchaseDocumentationType {


        private System.DateTime grantStartDateField;

        /// <remarks/>
        public System.DateTime grantStartDate {
            get {
                return this.grantStartDateField;
            }
            set {
                this.grantStartDateField = value;
            }
        }

        private System.DateTime grantEndDateField;

        /// <remarks/>
        public System.DateTime grantEndDate {
            get {
                return this.grantEndDateField;
            }
            set {
                this.grantEndDateField = value;
            }
        }

        private string grantPlaceField;

        /// <remarks/>
        public string grantPlace {
            get {
                return this.grantPlaceField;
            }
            set {
                this.grantPlaceField = value;
            }
        }

        private string grantMeansField;

        /// <remarks/>
        public string grantMeans {
            get {
                return this.grantMeansField;
            }
            set {
                this.grantMeansField = value;
            }
        }

        private string grantOrderField;

        /// <remarks/>
        public string grantOrder {
            get {
                return this.grantOrderField;
            }
            set {
                this.grantOrderField = value;
            }
        }

        private zfcs_currencyRef payCurrencyField;

        /// <remarks/>
        public zfcs_currencyRef payCurrency {
            get {
                return this.payCurrencyField;
            }
            set {
                this.payCurrencyField = value;
            }
        }

        private zfcs_releasePurchaseDocumentationTypePayInfo payInfoField;

        /// <remarks/>
        public zfcs_releasePurchaseDocumentationTypePayInfo payInfo {
            get {
                return this.payInfoField;
            }
            set {
                this.payInfoField = value;
            }
        }
    }
}
