namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedure2015TypePenaltiesPenaltyReturn {
        private string accrualAmountField;

        private zfcs_contract2015documentInfo returnDocumentField;

        private zfcs_contractProcedure2015TypePenaltiesPenaltyReturnPayments paymentsField;

        /// <remarks/>
        public string accrualAmount {
            get {
                return this.accrualAmountField;
            }
            set {
                this.accrualAmountField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015documentInfo returnDocument {
            get {
                return this.returnDocumentField;
            }
            set {
                this.returnDocumentField = value;
            }
        }

        /// <remarks/>
        public zfcs_contractProcedure2015TypePenaltiesPenaltyReturnPayments payments {
            get {
                return this.paymentsField;
            }
            set {
                this.paymentsField = value;
            }
        }

    }
}
