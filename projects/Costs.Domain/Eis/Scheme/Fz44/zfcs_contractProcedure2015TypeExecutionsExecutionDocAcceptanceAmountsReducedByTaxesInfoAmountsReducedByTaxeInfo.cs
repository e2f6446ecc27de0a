namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceAmountsReducedByTaxesInfoAmountsReducedByTaxeInfo {
        private zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceAmountsReducedByTaxesInfoAmountsReducedByTaxeInfoTaxeInfo taxeInfoField;

        private string otherTaxesField;

        private string sumField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://zakupki.gov.ru/oos/base/1")]
        public zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceAmountsReducedByTaxesInfoAmountsReducedByTaxeInfoTaxeInfo taxeInfo {
            get {
                return this.taxeInfoField;
            }
            set {
                this.taxeInfoField = value;
            }
        }

        /// <remarks/>
        public string otherTaxes {
            get {
                return this.otherTaxesField;
            }
            set {
                this.otherTaxesField = value;
            }
        }

        /// <remarks/>
        public string sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
    }
}
