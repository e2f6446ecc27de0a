namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractGuaranteePaymentInfoType : IPaymentInfo
    {
        public string receiptCode => null;

        private string amountField;

        private double partField;

        private bool partFieldSpecified;

        private string procedureInfoField;

        private string settlementAccountField;

        private string personalAccountField;

        private string bikField;

        /// <remarks/>
        public string amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }

        /// <remarks/>
        public double part
        {
            get
            {
                return this.partField;
            }
            set
            {
                this.partField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partSpecified
        {
            get
            {
                return this.partFieldSpecified;
            }
            set
            {
                this.partFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string procedureInfo
        {
            get
            {
                return this.procedureInfoField;
            }
            set
            {
                this.procedureInfoField = value;
            }
        }

        /// <remarks/>
        public string settlementAccount
        {
            get
            {
                return this.settlementAccountField;
            }
            set
            {
                this.settlementAccountField = value;
            }
        }

        public string personalAccount
        {
            get { return this.personalAccountField; }
            set { this.personalAccountField = value; }
        }

        public string bik
        {
            get { return this.bikField; }
            set { this.bikField = value; }
        }
    }
}
