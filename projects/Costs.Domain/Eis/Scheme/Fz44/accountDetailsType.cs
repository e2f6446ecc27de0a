namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class accountDetailsType {
        private accountTypeType accountTypeField;

        private string personalAccountNumberField;

        private string bankAccountNumberField;

        private string bikField;

        private string corrAccountNumberField;

        private string counterparty160NameField;

        private string counterpartyNameField;

        private accountDetailsTypeOKTMOInfo OKTMOInfoField;

        private string KBKField;

        private bool sidSpecifiedField;

        private long sidField;

        private accountDetailsTypeReceiptCode receiptCodeField;

        /// <remarks/>
        public accountTypeType accountType {
            get {
                return this.accountTypeField;
            }
            set {
                this.accountTypeField = value;
            }
        }

        /// <remarks/>
        public string personalAccountNumber {
            get {
                return this.personalAccountNumberField;
            }
            set {
                this.personalAccountNumberField = value;
            }
        }

        /// <remarks/>
        public string bankAccountNumber {
            get {
                return this.bankAccountNumberField;
            }
            set {
                this.bankAccountNumberField = value;
            }
        }

        /// <remarks/>
        public string bik {
            get {
                return this.bikField;
            }
            set {
                this.bikField = value;
            }
        }

        /// <remarks/>
        public string corrAccountNumber {
            get {
                return this.corrAccountNumberField;
            }
            set {
                this.corrAccountNumberField = value;
            }
        }

        /// <remarks/>
        public string counterparty160Name {
            get {
                return this.counterparty160NameField;
            }
            set {
                this.counterparty160NameField = value;
            }
        }

        /// <remarks/>
        public string counterpartyName {
            get {
                return this.counterpartyNameField;
            }
            set {
                this.counterpartyNameField = value;
            }
        }

        /// <remarks/>
        public accountDetailsTypeOKTMOInfo OKTMOInfo {
            get {
                return this.OKTMOInfoField;
            }
            set {
                this.OKTMOInfoField = value;
            }
        }

        /// <remarks/>
        public string KBK {
            get {
                return this.KBKField;
            }
            set {
                this.KBKField = value;
            }
        }

        /// <remarks/>
        public bool sidSpecified {
            get {
                return this.sidSpecifiedField;
            }
            set {
                this.sidSpecifiedField = value;
            }
        }

        /// <remarks/>
        public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }

        /// <remarks/>
        public accountDetailsTypeReceiptCode receiptCode {
            get {
                return this.receiptCodeField;
            }
            set {
                this.receiptCodeField = value;
            }
        }

    }
}
