namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceHoldingUnfulfilledClaimsPenaltiesSumsInfoHoldingUnfulfilledClaimsPenaltiesSumInfoPenaltyDocumentInfo {
        private string documentNameField;

        private string documentNumField;

        private System.DateTime documentDateField;

        /// <remarks/>
        public string documentName {
            get {
                return this.documentNameField;
            }
            set {
                this.documentNameField = value;
            }
        }

        /// <remarks/>
        public string documentNum {
            get {
                return this.documentNumField;
            }
            set {
                this.documentNumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime documentDate {
            get {
                return this.documentDateField;
            }
            set {
                this.documentDateField = value;
            }
        }
    }
}
