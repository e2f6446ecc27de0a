namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceHoldingUnfulfilledClaimsPenaltiesSumsInfoHoldingUnfulfilledClaimsPenaltiesSumInfo {
        private zfcs_contract2015PenaltyType penaltyTypeField;

        private zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceHoldingUnfulfilledClaimsPenaltiesSumsInfoHoldingUnfulfilledClaimsPenaltiesSumInfoPenaltyDocumentInfo penaltyDocumentInfoField;

        private string amountField;

        /// <remarks/>
        public zfcs_contract2015PenaltyType penaltyType {
            get {
                return this.penaltyTypeField;
            }
            set {
                this.penaltyTypeField = value;
            }
        }

        /// <remarks/>
        public zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceHoldingUnfulfilledClaimsPenaltiesSumsInfoHoldingUnfulfilledClaimsPenaltiesSumInfoPenaltyDocumentInfo penaltyDocumentInfo {
            get {
                return this.penaltyDocumentInfoField;
            }
            set {
                this.penaltyDocumentInfoField = value;
            }
        }

        /// <remarks/>
        public string amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
    }
}
