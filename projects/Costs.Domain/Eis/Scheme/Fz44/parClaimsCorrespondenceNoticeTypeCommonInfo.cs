using System;

namespace Costs.Eis.Scheme.Fz44
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/URTypes/1")]
    public partial class parClaimsCorrespondenceNoticeTypeCommonInfo
    {

        private string regNumberField;

        private participantURType participantInfoField;

        private nsiURDocTypesRef docTypeField;

        private string addInfoField;

        private System.DateTime signDTField;

        private bool signDTFieldSpecified;

        private System.DateTime docPublishDateField;

        private bool docPublishDateFieldSpecified;

        public string regNumber
        {
            get
            {
                return this.regNumberField;
            }
            set
            {
                this.regNumberField = value;
            }
        }

        public participantURType participantInfo
        {
            get
            {
                return this.participantInfoField;
            }
            set
            {
                this.participantInfoField = value;
            }
        }

        public nsiURDocTypesRef docType
        {
            get
            {
                return this.docTypeField;
            }
            set
            {
                this.docTypeField = value;
            }
        }

        public string addInfo
        {
            get
            {
                return this.addInfoField;
            }
            set
            {
                this.addInfoField = value;
            }
        }

        public System.DateTime signDT
        {
            get
            {
                return this.signDTField;
            }
            set
            {
                this.signDTField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signDTSpecified
        {
            get
            {
                return this.signDTFieldSpecified;
            }
            set
            {
                this.signDTFieldSpecified = value;
            }
        }

        public System.DateTime docPublishDate
        {
            get
            {
                return this.docPublishDateField;
            }
            set
            {
                this.docPublishDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool docPublishDateSpecified
        {
            get
            {
                return this.docPublishDateFieldSpecified;
            }
            set
            {
                this.docPublishDateFieldSpecified = value;
            }
        }
    }
}
