namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/CETypes/1")]
    public partial class contractExecutionPenaltyAccrualTypePenaltyAccrualInfoPenaltyAccrualSumInfo
    {

        private long sidField;

        private bool sidFieldSpecified;

        private string externalSidField;

        private penaltyType penaltyTypeField;

        private stagetInfoType stageField;

        private fineReasonType fineReasonField;

        private string amountField;

        private string amountRURField;

        /// <remarks/>
        public long sid
        {
            get
            {
                return this.sidField;
            }
            set
            {
                this.sidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sidSpecified
        {
            get
            {
                return this.sidFieldSpecified;
            }
            set
            {
                this.sidFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string externalSid
        {
            get
            {
                return this.externalSidField;
            }
            set
            {
                this.externalSidField = value;
            }
        }

        /// <remarks/>
        public penaltyType penaltyType
        {
            get
            {
                return this.penaltyTypeField;
            }
            set
            {
                this.penaltyTypeField = value;
            }
        }

        /// <remarks/>
        public stagetInfoType stage
        {
            get
            {
                return this.stageField;
            }
            set
            {
                this.stageField = value;
            }
        }

        /// <remarks/>
        public fineReasonType fineReason
        {
            get
            {
                return this.fineReasonField;
            }
            set
            {
                this.fineReasonField = value;
            }
        }

        /// <remarks/>
        public string amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }

        /// <remarks/>
        public string amountRUR
        {
            get
            {
                return this.amountRURField;
            }
            set
            {
                this.amountRURField = value;
            }
        }
    }
}
