namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedure2015TypePenaltiesPenaltyAccrual {
        private string accrualAmountField;

        private string contractPartyField;

        private string penaltyTypeField;

        private zfcs_contractProcedure2015TypePenaltiesPenaltyAccrualPenaltyReason penaltyReasonField;

        private string penaltyDocumentField;

        private zfcs_contractProcedure2015TypePenaltiesPenaltyAccrualCurrency currencyField;

        private string paymentsField;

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
        public string contractParty {
            get {
                return this.contractPartyField;
            }
            set {
                this.contractPartyField = value;
            }
        }

        /// <remarks/>
        public string penaltyType {
            get {
                return this.penaltyTypeField;
            }
            set {
                this.penaltyTypeField = value;
            }
        }

        /// <remarks/>
        public zfcs_contractProcedure2015TypePenaltiesPenaltyAccrualPenaltyReason penaltyReason {
            get {
                return this.penaltyReasonField;
            }
            set {
                this.penaltyReasonField = value;
            }
        }

        /// <remarks/>
        public string penaltyDocument {
            get {
                return this.penaltyDocumentField;
            }
            set {
                this.penaltyDocumentField = value;
            }
        }

        /// <remarks/>
        public zfcs_contractProcedure2015TypePenaltiesPenaltyAccrualCurrency currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }

        /// <remarks/>
        public string payments {
            get {
                return this.paymentsField;
            }
            set {
                this.paymentsField = value;
            }
        }

    }
}
