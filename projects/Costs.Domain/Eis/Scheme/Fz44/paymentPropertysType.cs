namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class paymentPropertysType {
        private paymentPropertysTypeReceiptCode receiptCodeField;

        private string bikField;

        private string settlementAccountField;

        private string personalAccountField;

        /// <remarks/>
        public paymentPropertysTypeReceiptCode receiptCode {
            get {
                return this.receiptCodeField;
            }
            set {
                this.receiptCodeField = value;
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
        public string settlementAccount {
            get {
                return this.settlementAccountField;
            }
            set {
                this.settlementAccountField = value;
            }
        }

        /// <remarks/>
        public string personalAccount {
            get {
                return this.personalAccountField;
            }
            set {
                this.personalAccountField = value;
            }
        }

    }
}
