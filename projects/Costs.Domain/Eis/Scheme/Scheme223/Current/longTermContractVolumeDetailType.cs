namespace Costs.Eis.Scheme.Scheme223.Current
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class longTermContractVolumeDetailType
    {
        private int yearField;

        private decimal summField;

        private bool summFieldSpecified;

        private decimal summRubField;

        private bool summRubFieldSpecified;

        public int year
        {
            get
            {
                return this.yearField;
            }
            set
            {
                this.yearField = value;
            }
        }

        public decimal summ
        {
            get
            {
                return this.summField;
            }
            set
            {
                this.summField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summSpecified
        {
            get
            {
                return this.summFieldSpecified;
            }
            set
            {
                this.summFieldSpecified = value;
            }
        }

        public decimal summRub
        {
            get
            {
                return this.summRubField;
            }
            set
            {
                this.summRubField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summRubSpecified
        {
            get
            {
                return this.summRubFieldSpecified;
            }
            set
            {
                this.summRubFieldSpecified = value;
            }
        }
    }
}
