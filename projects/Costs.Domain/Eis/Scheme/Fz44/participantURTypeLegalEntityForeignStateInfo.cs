using System;

namespace Costs.Eis.Scheme.Fz44
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class participantURTypeLegalEntityForeignStateInfo
    {

        private string fullNameField;

        private string shortNameField;

        private string firmNameField;

        private string fullNameLatField;

        private string taxPayerCodeField;

        private string ogrnField;

        private OKOPFRef legalFormField;

        private participantURTypeLegalEntityForeignStateInfoRegisterInRFTaxBodiesInfo registerInRFTaxBodiesInfoField;

        private participantURTypeLegalEntityForeignStateInfoPlaceOfStayInRegCountryInfo placeOfStayInRegCountryInfoField;

        private participantURTypeLegalEntityForeignStateInfoPlaceOfStayInRFInfo placeOfStayInRFInfoField;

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

        public string fullNameLat
        {
            get
            {
                return this.fullNameLatField;
            }
            set
            {
                this.fullNameLatField = value;
            }
        }

        public string taxPayerCode
        {
            get
            {
                return this.taxPayerCodeField;
            }
            set
            {
                this.taxPayerCodeField = value;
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

        public participantURTypeLegalEntityForeignStateInfoRegisterInRFTaxBodiesInfo registerInRFTaxBodiesInfo
        {
            get
            {
                return this.registerInRFTaxBodiesInfoField;
            }
            set
            {
                this.registerInRFTaxBodiesInfoField = value;
            }
        }

        public participantURTypeLegalEntityForeignStateInfoPlaceOfStayInRegCountryInfo placeOfStayInRegCountryInfo
        {
            get
            {
                return this.placeOfStayInRegCountryInfoField;
            }
            set
            {
                this.placeOfStayInRegCountryInfoField = value;
            }
        }

        public participantURTypeLegalEntityForeignStateInfoPlaceOfStayInRFInfo placeOfStayInRFInfo
        {
            get
            {
                return this.placeOfStayInRFInfoField;
            }
            set
            {
                this.placeOfStayInRFInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class participantURTypeLegalEntityForeignStateInfoRegisterInRFTaxBodiesInfo
    {

        private string iNNField;

        private string kPPField;

        private System.DateTime registrationDateField;

        private bool registrationDateFieldSpecified;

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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class participantURTypeLegalEntityForeignStateInfoPlaceOfStayInRegCountryInfo
    {

        private OKSMRef countryField;

        private string orgPostAddressField;

        private string orgFactAddressField;

        private string contactEMailField;

        private string contactPhoneField;

        public OKSMRef country
        {
            get
            {
                return this.countryField;
            }
            set
            {
                this.countryField = value;
            }
        }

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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class participantURTypeLegalEntityForeignStateInfoPlaceOfStayInRFInfo
    {

        private string orgPostAddressField;

        private string orgFactAddressField;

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
