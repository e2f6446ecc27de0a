namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedure2015TypePenalties {
        private zfcs_contractProcedure2015TypePenaltiesPenaltyAccrual penaltyAccrualField;

        private zfcs_contractProcedure2015TypePenaltiesPenaltyReturn penaltyReturnField;

        /// <remarks/>
        public zfcs_contractProcedure2015TypePenaltiesPenaltyAccrual penaltyAccrual {
            get {
                return this.penaltyAccrualField;
            }
            set {
                this.penaltyAccrualField = value;
            }
        }

        /// <remarks/>
        public zfcs_contractProcedure2015TypePenaltiesPenaltyReturn penaltyReturn {
            get {
                return this.penaltyReturnField;
            }
            set {
                this.penaltyReturnField = value;
            }
        }

    }
}
