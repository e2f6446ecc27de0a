namespace Costs.Eis.Scheme.Scheme223.Current
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class nationalRegimeType
    {
        private nationalRegimeRegistryType registryTypeField;

        private string regNumberField;

        private decimal scoreField;

        private bool scoreFieldSpecified;

        public nationalRegimeRegistryType registryType
        {
            get
            {
                return this.registryTypeField;
            }
            set
            {
                this.registryTypeField = value;
            }
        }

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

        public decimal score
        {
            get
            {
                return this.scoreField;
            }
            set
            {
                this.scoreField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scoreSpecified
        {
            get
            {
                return this.scoreFieldSpecified;
            }
            set
            {
                this.scoreFieldSpecified = value;
            }
        }
    }
}
