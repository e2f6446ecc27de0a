namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class printFormWithDSUidType
    {

        private string dsUidField;

        private string urlField;

        private byte[] contentField;

        private signatureDSUidType[] signatureInfoField;

        private signatureType1[] signatureField;

        /// <remarks/>
        public string dsUid
        {
            get
            {
                return this.dsUidField;
            }
            set
            {
                this.dsUidField = value;
            }
        }

        /// <remarks/>
        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] content
        {
            get
            {
                return this.contentField;
            }
            set
            {
                this.contentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("signatureInfo")]
        public signatureDSUidType[] signatureInfo
        {
            get
            {
                return this.signatureInfoField;
            }
            set
            {
                this.signatureInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("signature")]
        public signatureType1[] signature
        {
            get
            {
                return this.signatureField;
            }
            set
            {
                this.signatureField = value;
            }
        }
    }
}
