using System;

namespace Costs.Eis.Scheme.Fz44
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class participantURTypeLegalEntityRFInfo
    {

        private string fullNameField;

        private string shortNameField;

        private string firmNameField;

        private string iNNField;

        private string kPPField;

        private System.DateTime registrationDateField;

        private bool registrationDateFieldSpecified;

        private string ogrnField;

        private OKOPFRef legalFormField;

        private participantURTypeLegalEntityRFInfoContactInfo contactInfoField;

        public string fullName
        {
            get
            {
                return this.fullNameField;
            }
            set
            {
                this.fullNameField = value;
            }
        }

        public string shortName
        {
            get
            {
                return this.shortNameField;
            }
            set
            {
                this.shortNameField = value;
            }
        }

        public string firmName
        {
            get
            {
                return this.firmNameField;
            }
            set
            {
                this.firmNameField = value;
            }
        }

        public string INN
        {
            get
            {
                return this.iNNField;
            }
            set
            {
                this.iNNField = value;
            }
        }

        public string KPP
        {
            get
            {
                return this.kPPField;
            }
            set
            {
                this.kPPField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime registrationDate
        {
            get
            {
                return this.registrationDateField;
            }
            set
            {
                this.registrationDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registrationDateSpecified
        {
            get
            {
                return this.registrationDateFieldSpecified;
            }
            set
            {
                this.registrationDateFieldSpecified = value;
            }
        }

        public string ogrn
        {
            get
            {
                return this.ogrnField;
            }
            set
            {
                this.ogrnField = value;
            }
        }

        public OKOPFRef legalForm
        {
            get
            {
                return this.legalFormField;
            }
            set
            {
                this.legalFormField = value;
            }
        }

        public participantURTypeLegalEntityRFInfoContactInfo contactInfo
        {
            get
            {
                return this.contactInfoField;
            }
            set
            {
                this.contactInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class participantURTypeLegalEntityRFInfoContactInfo
    {

        private string orgPostAddressField;

        private string orgFactAddressField;

        private personType contactPersonInfoField;

        private string contactEMailField;

        private string contactPhoneField;

        public string orgPostAddress
        {
            get
            {
                return this.orgPostAddressField;
            }
            set
            {
                this.orgPostAddressField = value;
            }
        }

        public string orgFactAddress
        {
            get
            {
                return this.orgFactAddressField;
            }
            set
            {
                this.orgFactAddressField = value;
            }
        }

        public personType contactPersonInfo
        {
            get
            {
                return this.contactPersonInfoField;
            }
            set
            {
                this.contactPersonInfoField = value;
            }
        }

        public string contactEMail
        {
            get
            {
                return this.contactEMailField;
            }
            set
            {
                this.contactEMailField = value;
            }
        }

        public string contactPhone
        {
            get
            {
                return this.contactPhoneField;
            }
            set
            {
                this.contactPhoneField = value;
            }
        }
    }
}
