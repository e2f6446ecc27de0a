namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_purchaseProlongationZKType {
        private string purchaseNumberField;

        private zfcs_purchaseProlongationZKTypeOpeningProlongationDate openingProlongationDateField;

        private zfcs_purchaseProlongationZKTypeCollectingProlongationDate collectingProlongationDateField;

        /// <remarks/>
        public string purchaseNumber {
            get {
                return this.purchaseNumberField;
            }
            set {
                this.purchaseNumberField = value;
            }
        }

        /// <remarks/>
        public zfcs_purchaseProlongationZKTypeOpeningProlongationDate openingProlongationDate {
            get {
                return this.openingProlongationDateField;
            }
            set {
                this.openingProlongationDateField = value;
            }
        }

        /// <remarks/>
        public zfcs_purchaseProlongationZKTypeCollectingProlongationDate collectingProlongationDate {
            get {
                return this.collectingProlongationDateField;
            }
            set {
                this.collectingProlongationDateField = value;
            }
        }

    }
}
