namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_fcsReportMeasureSuperInnerAuthType
    {

        private long idField;

        private bool idFieldSpecified;

        private long idFirstVersionField;

        private bool idFirstVersionFieldSpecified;

        private int versionNumberField;

        private bool versionNumberFieldSpecified;

        private reportMeasuresStatusType reportStatusField;

        private bool reportStatusFieldSpecified;

        private System.DateTime reportPeriodFromField;

        private bool reportPeriodFromFieldSpecified;

        private System.DateTime reportPeriodToField;

        private bool reportPeriodToFieldSpecified;

        private System.DateTime reportDateCreationField;

        private bool reportDateCreationFieldSpecified;

        private System.DateTime reportDateDeplField;

        private bool reportDateDeplFieldSpecified;

        private System.DateTime reportDTDeplField;

        private bool reportDTDeplFieldSpecified;

        private organizationForReportMeasureType organizationInfoField;

        private long procurSuperInRegionCntField;

        private long munSuperInRegionCntField;

        private long munProcurSuperInRegionCntField;

        private long pnpProcurSuperMonEventCntField;

        private long pProcurSuperMonEventCntField;

        private long npProcurSuperMonEventCntField;

        private long pnpMunSuperMonEventCntField;

        private long cpMunSuperMonEventCntField;

        private long rpMunSuperMonEventCntField;

        private long rplMunSuperMonEventCntField;

        private long cnpMunSuperMonEventCntField;

        private long rnpMunSuperMonEventCntField;

        private long rnplMunSuperMonEventCntField;

        private long pnpMunProcurSuperMonEventCntField;

        private long cpMunProcurSuperMonEventCntField;

        private long rpMunProcurSuperMonEventCntField;

        private long rplMunProcurSuperMonEventCntField;

        private long cnplMunProcurSuperMonEventCntField;

        private long rnplMunProcurSuperMonEventCntField;

        private long rnplanMunProcurSuperMonEventCntField;

        private string complaintReasonsFZ44Field;

        private long allPrecentCntField;

        private long failedPrecentCntField;

        private long trueFailedPrecentCntField;

        private long falseFailedPrecentCntField;

        private long pretrialAppealCntField;

        private long pretrialTrueAppealCntField;

        private long pretrialFalseAppealCntField;

        private long canceledFailedPrecentCntField;

        private long partlyFailedPrecentCntField;

        private long upheldFailedPrecentCntField;

        private long totalFailedPrecentCntField;

        private printFormWithDSUidType printFormInfoField;

        /// <remarks/>
        public long id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified
        {
            get
            {
                return this.idFieldSpecified;
            }
            set
            {
                this.idFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long idFirstVersion
        {
            get
            {
                return this.idFirstVersionField;
            }
            set
            {
                this.idFirstVersionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idFirstVersionSpecified
        {
            get
            {
                return this.idFirstVersionFieldSpecified;
            }
            set
            {
                this.idFirstVersionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int versionNumber
        {
            get
            {
                return this.versionNumberField;
            }
            set
            {
                this.versionNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionNumberSpecified
        {
            get
            {
                return this.versionNumberFieldSpecified;
            }
            set
            {
                this.versionNumberFieldSpecified = value;
            }
        }

        /// <remarks/>
        public reportMeasuresStatusType reportStatus
        {
            get
            {
                return this.reportStatusField;
            }
            set
            {
                this.reportStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportStatusSpecified
        {
            get
            {
                return this.reportStatusFieldSpecified;
            }
            set
            {
                this.reportStatusFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime reportPeriodFrom
        {
            get
            {
                return this.reportPeriodFromField;
            }
            set
            {
                this.reportPeriodFromField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportPeriodFromSpecified
        {
            get
            {
                return this.reportPeriodFromFieldSpecified;
            }
            set
            {
                this.reportPeriodFromFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime reportPeriodTo
        {
            get
            {
                return this.reportPeriodToField;
            }
            set
            {
                this.reportPeriodToField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportPeriodToSpecified
        {
            get
            {
                return this.reportPeriodToFieldSpecified;
            }
            set
            {
                this.reportPeriodToFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime reportDateCreation
        {
            get
            {
                return this.reportDateCreationField;
            }
            set
            {
                this.reportDateCreationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportDateCreationSpecified
        {
            get
            {
                return this.reportDateCreationFieldSpecified;
            }
            set
            {
                this.reportDateCreationFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime reportDateDepl
        {
            get
            {
                return this.reportDateDeplField;
            }
            set
            {
                this.reportDateDeplField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportDateDeplSpecified
        {
            get
            {
                return this.reportDateDeplFieldSpecified;
            }
            set
            {
                this.reportDateDeplFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime reportDTDepl
        {
            get
            {
                return this.reportDTDeplField;
            }
            set
            {
                this.reportDTDeplField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportDTDeplSpecified
        {
            get
            {
                return this.reportDTDeplFieldSpecified;
            }
            set
            {
                this.reportDTDeplFieldSpecified = value;
            }
        }

        /// <remarks/>
        public organizationForReportMeasureType organizationInfo
        {
            get
            {
                return this.organizationInfoField;
            }
            set
            {
                this.organizationInfoField = value;
            }
        }

        /// <remarks/>
        public long procurSuperInRegionCnt
        {
            get
            {
                return this.procurSuperInRegionCntField;
            }
            set
            {
                this.procurSuperInRegionCntField = value;
            }
        }

        /// <remarks/>
        public long munSuperInRegionCnt
        {
            get
            {
                return this.munSuperInRegionCntField;
            }
            set
            {
                this.munSuperInRegionCntField = value;
            }
        }

        /// <remarks/>
        public long munProcurSuperInRegionCnt
        {
            get
            {
                return this.munProcurSuperInRegionCntField;
            }
            set
            {
                this.munProcurSuperInRegionCntField = value;
            }
        }

        /// <remarks/>
        public long pnpProcurSuperMonEventCnt
        {
            get
            {
                return this.pnpProcurSuperMonEventCntField;
            }
            set
            {
                this.pnpProcurSuperMonEventCntField = value;
            }
        }

        /// <remarks/>
        public long pProcurSuperMonEventCnt
        {
            get
            {
                return this.pProcurSuperMonEventCntField;
            }
            set
            {
                this.pProcurSuperMonEventCntField = value;
            }
        }

        /// <remarks/>
        public long npProcurSuperMonEventCnt
        {
            get
            {
                return this.npProcurSuperMonEventCntField;
            }
            set
            {
                this.npProcurSuperMonEventCntField = value;
            }
        }

        /// <remarks/>
        public long pnpMunSuperMonEventCnt
        {
            get
            {
                return this.pnpMunSuperMonEventCntField;
            }
            set
            {
                this.pnpMunSuperMonEventCntField = value;
            }
        }

        /// <remarks/>
        public long cpMunSuperMonEventCnt
        {
            get
            {
                return this.cpMunSuperMonEventCntField;
            }
            set
            {
                this.cpMunSuperMonEventCntField = value;
            }
        }

        /// <remarks/>
        public long rpMunSuperMonEventCnt
        {
            get
            {
                return this.rpMunSuperMonEventCntField;
            }
            set
            {
                this.rpMunSuperMonEventCntField = value;
            }
        }

        /// <remarks/>
        public long rplMunSuperMonEventCnt
        {
            get
            {
                return this.rplMunSuperMonEventCntField;
            }
            set
            {
                this.rplMunSuperMonEventCntField = value;
            }
        }

        /// <remarks/>
        public long cnpMunSuperMonEventCnt
        {
            get
            {
                return this.cnpMunSuperMonEventCntField;
            }
            set
            {
                this.cnpMunSuperMonEventCntField = value;
            }
        }

        /// <remarks/>
        public long rnpMunSuperMonEventCnt
        {
            get
            {
                return this.rnpMunSuperMonEventCntField;
            }
            set
            {
                this.rnpMunSuperMonEventCntField = value;
            }
        }

        /// <remarks/>
        public long rnplMunSuperMonEventCnt
        {
            get
            {
                return this.rnplMunSuperMonEventCntField;
            }
            set
            {
                this.rnplMunSuperMonEventCntField = value;
            }
        }

        /// <remarks/>
        public long pnpMunProcurSuperMonEventCnt
        {
            get
            {
                return this.pnpMunProcurSuperMonEventCntField;
            }
            set
            {
                this.pnpMunProcurSuperMonEventCntField = value;
            }
        }

        /// <remarks/>
        public long cpMunProcurSuperMonEventCnt
        {
            get
            {
                return this.cpMunProcurSuperMonEventCntField;
            }
            set
            {
                this.cpMunProcurSuperMonEventCntField = value;
            }
        }

        /// <remarks/>
        public long rpMunProcurSuperMonEventCnt
        {
            get
            {
                return this.rpMunProcurSuperMonEventCntField;
            }
            set
            {
                this.rpMunProcurSuperMonEventCntField = value;
            }
        }

        /// <remarks/>
        public long rplMunProcurSuperMonEventCnt
        {
            get
            {
                return this.rplMunProcurSuperMonEventCntField;
            }
            set
            {
                this.rplMunProcurSuperMonEventCntField = value;
            }
        }

        /// <remarks/>
        public long cnplMunProcurSuperMonEventCnt
        {
            get
            {
                return this.cnplMunProcurSuperMonEventCntField;
            }
            set
            {
                this.cnplMunProcurSuperMonEventCntField = value;
            }
        }

        /// <remarks/>
        public long rnplMunProcurSuperMonEventCnt
        {
            get
            {
                return this.rnplMunProcurSuperMonEventCntField;
            }
            set
            {
                this.rnplMunProcurSuperMonEventCntField = value;
            }
        }

        /// <remarks/>
        public long rnplanMunProcurSuperMonEventCnt
        {
            get
            {
                return this.rnplanMunProcurSuperMonEventCntField;
            }
            set
            {
                this.rnplanMunProcurSuperMonEventCntField = value;
            }
        }

        /// <remarks/>
        public string complaintReasonsFZ44
        {
            get
            {
                return this.complaintReasonsFZ44Field;
            }
            set
            {
                this.complaintReasonsFZ44Field = value;
            }
        }

        /// <remarks/>
        public long allPrecentCnt
        {
            get
            {
                return this.allPrecentCntField;
            }
            set
            {
                this.allPrecentCntField = value;
            }
        }

        /// <remarks/>
        public long failedPrecentCnt
        {
            get
            {
                return this.failedPrecentCntField;
            }
            set
            {
                this.failedPrecentCntField = value;
            }
        }

        /// <remarks/>
        public long trueFailedPrecentCnt
        {
            get
            {
                return this.trueFailedPrecentCntField;
            }
            set
            {
                this.trueFailedPrecentCntField = value;
            }
        }

        /// <remarks/>
        public long falseFailedPrecentCnt
        {
            get
            {
                return this.falseFailedPrecentCntField;
            }
            set
            {
                this.falseFailedPrecentCntField = value;
            }
        }

        /// <remarks/>
        public long pretrialAppealCnt
        {
            get
            {
                return this.pretrialAppealCntField;
            }
            set
            {
                this.pretrialAppealCntField = value;
            }
        }

        /// <remarks/>
        public long pretrialTrueAppealCnt
        {
            get
            {
                return this.pretrialTrueAppealCntField;
            }
            set
            {
                this.pretrialTrueAppealCntField = value;
            }
        }

        /// <remarks/>
        public long pretrialFalseAppealCnt
        {
            get
            {
                return this.pretrialFalseAppealCntField;
            }
            set
            {
                this.pretrialFalseAppealCntField = value;
            }
        }

        /// <remarks/>
        public long canceledFailedPrecentCnt
        {
            get
            {
                return this.canceledFailedPrecentCntField;
            }
            set
            {
                this.canceledFailedPrecentCntField = value;
            }
        }

        /// <remarks/>
        public long partlyFailedPrecentCnt
        {
            get
            {
                return this.partlyFailedPrecentCntField;
            }
            set
            {
                this.partlyFailedPrecentCntField = value;
            }
        }

        /// <remarks/>
        public long upheldFailedPrecentCnt
        {
            get
            {
                return this.upheldFailedPrecentCntField;
            }
            set
            {
                this.upheldFailedPrecentCntField = value;
            }
        }

        /// <remarks/>
        public long totalFailedPrecentCnt
        {
            get
            {
                return this.totalFailedPrecentCntField;
            }
            set
            {
                this.totalFailedPrecentCntField = value;
            }
        }

        /// <remarks/>
        public printFormWithDSUidType printFormInfo
        {
            get
            {
                return this.printFormInfoField;
            }
            set
            {
                this.printFormInfoField = value;
            }
        }
    }
}
