namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceAmountsReducedByTaxesInfo {
        private zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceAmountsReducedByTaxesInfoAmountsReducedByTaxeInfo[] amountsReducedByTaxeInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("amountsReducedByTaxeInfo")]
        public zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceAmountsReducedByTaxesInfoAmountsReducedByTaxeInfo[] amountsReducedByTaxeInfo {
            get {
                return this.amountsReducedByTaxeInfoField;
            }
            set {
                this.amountsReducedByTaxeInfoField = value;
            }
        }
    }
}
