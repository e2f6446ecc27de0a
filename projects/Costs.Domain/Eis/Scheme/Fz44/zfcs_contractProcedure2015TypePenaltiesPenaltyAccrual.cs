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

        private contractPartyTypeEnum contractPartyField;

        private zfcs_contract2015PenaltyType penaltyTypeField;

        private zfcs_contractProcedure2015TypePenaltiesPenaltyAccrualPenaltyReason penaltyReasonField;

        private zfcs_contract2015documentInfo penaltyDocumentField;

        private zfcs_currencyRef currencyField;

        private zfcs_contractProcedure2015TypePenaltiesPenaltyAccrualPayments paymentsField;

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
        public contractPartyTypeEnum contractParty {
            get {
                return this.contractPartyField;
            }
            set {
                this.contractPartyField = value;
            }
        }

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
        public zfcs_contractProcedure2015TypePenaltiesPenaltyAccrualPenaltyReason penaltyReason {
            get {
                return this.penaltyReasonField;
            }
            set {
                this.penaltyReasonField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015documentInfo penaltyDocument {
            get {
                return this.penaltyDocumentField;
            }
            set {
                this.penaltyDocumentField = value;
            }
        }

        /// <remarks/>
        public zfcs_currencyRef currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }

        /// <remarks/>
        public zfcs_contractProcedure2015TypePenaltiesPenaltyAccrualPayments payments {
            get {
                return this.paymentsField;
            }
            set {
                this.paymentsField = value;
            }
        }

    }
}
