namespace Costs.Eis.Scheme.Scheme223.Current
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class completingPositionType
    {
        private long ordinalField;

        private bool ordinalFieldSpecified;

        private paymentInfoType[] paymentInfosField;

        private docType[] docsField;

        public long ordinal
        {
            get
            {
                return this.ordinalField;
            }
            set
            {
                this.ordinalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ordinalSpecified
        {
            get
            {
                return this.ordinalFieldSpecified;
            }
            set
            {
                this.ordinalFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("paymentInfo", IsNullable = false)]
        public paymentInfoType[] paymentInfos
        {
            get
            {
                return this.paymentInfosField;
            }
            set
            {
                this.paymentInfosField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("doc", IsNullable = false)]
        public docType[] docs
        {
            get
            {
                return this.docsField;
            }
            set
            {
                this.docsField = value;
            }
        }
    }
}
