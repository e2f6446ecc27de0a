namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class participantTypeLegalEntityRFInfo {
        private string fullNameField;

        /// <remarks/>
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }

        private string shortNameField;

        /// <remarks/>
        public string shortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }

        private string firmNameField;

        /// <remarks/>
        public string firmName {
            get {
                return this.firmNameField;
            }
            set {
                this.firmNameField = value;
            }
        }

        private string INNField;

        /// <remarks/>
        public string INN {
            get {
                return this.INNField;
            }
            set {
                this.INNField = value;
            }
        }

        private string KPPField;

        /// <remarks/>
        public string KPP {
            get {
                return this.KPPField;
            }
            set {
                this.KPPField = value;
            }
        }

        private string ogrnField;

        /// <remarks/>
        public string ogrn {
            get {
                return this.ogrnField;
            }
            set {
                this.ogrnField = value;
            }
        }

        private zfcs_okopfRef legalFormField;

        /// <remarks/>
        public zfcs_okopfRef legalForm {
            get {
                return this.legalFormField;
            }
            set {
                this.legalFormField = value;
            }
        }

        private participantTypeLegalEntityRFInfoContactInfo contactInfoField;

        /// <remarks/>
        public participantTypeLegalEntityRFInfoContactInfo contactInfo {
            get {
                return this.contactInfoField;
            }
            set {
                this.contactInfoField = value;
            }
        }
    }
}
