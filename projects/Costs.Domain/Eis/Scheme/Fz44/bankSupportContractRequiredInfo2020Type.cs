namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class bankSupportContractRequiredInfo2020Type {
        private bool bankSupportContractRequiredField;

        private bool bankSupportContractRequiredFieldSpecified;

        private bankSupportContractRequiredInfo2020TypeTreasurySupportContractInfo treasurySupportContractInfoField;

        /// <remarks/>
        public bool bankSupportContractRequired {
            get {
                return this.bankSupportContractRequiredField;
            }
            set {
                this.bankSupportContractRequiredField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bankSupportContractRequiredSpecified {
            get {
                return this.bankSupportContractRequiredFieldSpecified;
            }
            set {
                this.bankSupportContractRequiredFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bankSupportContractRequiredInfo2020TypeTreasurySupportContractInfo treasurySupportContractInfo {
            get {
                return this.treasurySupportContractInfoField;
            }
            set {
                this.treasurySupportContractInfoField = value;
            }
        }

    }
}
