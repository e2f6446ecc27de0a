namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedure2015TypeDelayWriteOffPenaltiesWriteOffPenalties {
        private zfcs_contractProcedure2015TypeDelayWriteOffPenaltiesWriteOffPenaltiesNoticeDetails noticeDetailsField;

        private System.DateTime writeOffDateField;

        private zfcs_contractProcedure2015TypeDelayWriteOffPenaltiesWriteOffPenaltiesWriteOffPenaltyReasons writeOffPenaltyReasonsField;

        private string writeOffAmountField;

        /// <remarks/>
        public zfcs_contractProcedure2015TypeDelayWriteOffPenaltiesWriteOffPenaltiesNoticeDetails noticeDetails {
            get {
                return this.noticeDetailsField;
            }
            set {
                this.noticeDetailsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime writeOffDate {
            get {
                return this.writeOffDateField;
            }
            set {
                this.writeOffDateField = value;
            }
        }

        /// <remarks/>
        public zfcs_contractProcedure2015TypeDelayWriteOffPenaltiesWriteOffPenaltiesWriteOffPenaltyReasons writeOffPenaltyReasons {
            get {
                return this.writeOffPenaltyReasonsField;
            }
            set {
                this.writeOffPenaltyReasonsField = value;
            }
        }

        /// <remarks/>
        public string writeOffAmount {
            get {
                return this.writeOffAmountField;
            }
            set {
                this.writeOffAmountField = value;
            }
        }
    }
}
