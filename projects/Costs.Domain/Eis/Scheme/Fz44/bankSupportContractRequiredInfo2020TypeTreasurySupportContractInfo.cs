namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class bankSupportContractRequiredInfo2020TypeTreasurySupportContractInfo {
        private bool treasurySupportContractRequiredField;

        private treasurySupportContractEnum treasurySupportContractTypeField;


        /// <remarks/>
        public bool treasurySupportContractRequired {
            get {
                return this.treasurySupportContractRequiredField;
            }
            set {
                this.treasurySupportContractRequiredField = value;
            }
        }

        /// <remarks/>
        public treasurySupportContractEnum treasurySupportContractType {
            get {
                return this.treasurySupportContractTypeField;
            }
            set {
                this.treasurySupportContractTypeField = value;
            }
        }

    }
}
