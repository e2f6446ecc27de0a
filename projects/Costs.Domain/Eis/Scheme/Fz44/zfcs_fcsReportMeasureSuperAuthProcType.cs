using System;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_fcsReportMeasureSuperAuthProcType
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

        private System.DateTime reportDateDeploymentField;

        private bool reportDateDeploymentFieldSpecified;

        private System.DateTime reportDTDeploymentField;

        private bool reportDTDeploymentFieldSpecified;

        private organizationForReportMeasureType organizationInfoField;

        private long procSuperRegionCntField;

        private long munSuperRegionCntField;

        private long munProcSuperRegionCntField;

        private long pnpProcSuperMonEventCntField;

        private long pProcSuperMonEventCntField;

        private long npProcSuperMonEventCntField;

        private long pnpMunSuperMonEventCntField;

        private long cpMunSuperMonEventCntField;

        private long rpMunSuperMonEventCntField;

        private long respMunSuperMonEventCntField;

        private long cnpMunSuperMonEventCntField;

        private long rnpMunSuperMonEventCntField;

        private long resnpMunSuperMonEventCntField;

        private long pnpMunProcSuperMonEventCntField;

        private long cpMunProcSuperMonitoringEventCntField;

        private long rpMunProcSuperMonEventCntField;

        private long respMunProcSuperMonEventCntField;

        private long cnpMunProcSuperMonEventCntField;

        private long rnpMunProcSuperMonEventCntField;

        private long resnpMunProcSuperMonEventCntField;

        private long allComplaintCntField;

        private long substComplaintCntField;

        private long substNotFullComplaintCntField;

        private long notSubstComplaintCntField;

        private long noneCompComplaintCntField;

        private long returnComplaintCntField;

        private long canceledComplaintCntField;

        private string complaintReasonsKOAP44Field;

        private long oneSupplierRecourseCntField;

        private long oneSupplierReqSatisCntField;

        private long oneSupplierReqRejCntField;

        private long requirmentRemOffeCntField;

        private long requestCnclSuplierDefCntField;

        private long pretrialAppealCntField;

        private long pretrialAppealSatisCntField;

        private long pretrialAppealRejCntField;

        private long adminViolPurchLowcaseCntField;

        private string lowcaseReasonsKOAP44Field;

        private long adminPenaltyOrdersCntField;

        private string adminPenaltyOrdersSumField;

        private string adminPenaltyOrdersSatisSumField;

        private long totalFailedPrecentCntField;

        private long canceledFailedPrecentCntField;

        private long partlyFailedPrecentCntField;

        private long upheldFailedPrecentCntField;

        private printFormWithDSUidType printFormInfoField;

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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime reportDateDeployment
        {
            get
            {
                return this.reportDateDeploymentField;
            }
            set
            {
                this.reportDateDeploymentField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportDateDeploymentSpecified
        {
            get
            {
                return this.reportDateDeploymentFieldSpecified;
            }
            set
            {
                this.reportDateDeploymentFieldSpecified = value;
            }
        }

        public System.DateTime reportDTDeployment
        {
            get
            {
                return this.reportDTDeploymentField;
            }
            set
            {
                this.reportDTDeploymentField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportDTDeploymentSpecified
        {
            get
            {
                return this.reportDTDeploymentFieldSpecified;
            }
            set
            {
                this.reportDTDeploymentFieldSpecified = value;
            }
        }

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

        public long procSuperRegionCnt
        {
            get
            {
                return this.procSuperRegionCntField;
            }
            set
            {
                this.procSuperRegionCntField = value;
            }
        }

        public long munSuperRegionCnt
        {
            get
            {
                return this.munSuperRegionCntField;
            }
            set
            {
                this.munSuperRegionCntField = value;
            }
        }

        public long munProcSuperRegionCnt
        {
            get
            {
                return this.munProcSuperRegionCntField;
            }
            set
            {
                this.munProcSuperRegionCntField = value;
            }
        }

        public long pnpProcSuperMonEventCnt
        {
            get
            {
                return this.pnpProcSuperMonEventCntField;
            }
            set
            {
                this.pnpProcSuperMonEventCntField = value;
            }
        }

        public long pProcSuperMonEventCnt
        {
            get
            {
                return this.pProcSuperMonEventCntField;
            }
            set
            {
                this.pProcSuperMonEventCntField = value;
            }
        }

        public long npProcSuperMonEventCnt
        {
            get
            {
                return this.npProcSuperMonEventCntField;
            }
            set
            {
                this.npProcSuperMonEventCntField = value;
            }
        }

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

        public long respMunSuperMonEventCnt
        {
            get
            {
                return this.respMunSuperMonEventCntField;
            }
            set
            {
                this.respMunSuperMonEventCntField = value;
            }
        }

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

        public long resnpMunSuperMonEventCnt
        {
            get
            {
                return this.resnpMunSuperMonEventCntField;
            }
            set
            {
                this.resnpMunSuperMonEventCntField = value;
            }
        }

        public long pnpMunProcSuperMonEventCnt
        {
            get
            {
                return this.pnpMunProcSuperMonEventCntField;
            }
            set
            {
                this.pnpMunProcSuperMonEventCntField = value;
            }
        }

        public long cpMunProcSuperMonitoringEventCnt
        {
            get
            {
                return this.cpMunProcSuperMonitoringEventCntField;
            }
            set
            {
                this.cpMunProcSuperMonitoringEventCntField = value;
            }
        }

        public long rpMunProcSuperMonEventCnt
        {
            get
            {
                return this.rpMunProcSuperMonEventCntField;
            }
            set
            {
                this.rpMunProcSuperMonEventCntField = value;
            }
        }

        public long respMunProcSuperMonEventCnt
        {
            get
            {
                return this.respMunProcSuperMonEventCntField;
            }
            set
            {
                this.respMunProcSuperMonEventCntField = value;
            }
        }

        public long cnpMunProcSuperMonEventCnt
        {
            get
            {
                return this.cnpMunProcSuperMonEventCntField;
            }
            set
            {
                this.cnpMunProcSuperMonEventCntField = value;
            }
        }

        public long rnpMunProcSuperMonEventCnt
        {
            get
            {
                return this.rnpMunProcSuperMonEventCntField;
            }
            set
            {
                this.rnpMunProcSuperMonEventCntField = value;
            }
        }

        public long resnpMunProcSuperMonEventCnt
        {
            get
            {
                return this.resnpMunProcSuperMonEventCntField;
            }
            set
            {
                this.resnpMunProcSuperMonEventCntField = value;
            }
        }

        public long allComplaintCnt
        {
            get
            {
                return this.allComplaintCntField;
            }
            set
            {
                this.allComplaintCntField = value;
            }
        }

        public long substComplaintCnt
        {
            get
            {
                return this.substComplaintCntField;
            }
            set
            {
                this.substComplaintCntField = value;
            }
        }

        public long substNotFullComplaintCnt
        {
            get
            {
                return this.substNotFullComplaintCntField;
            }
            set
            {
                this.substNotFullComplaintCntField = value;
            }
        }

        public long notSubstComplaintCnt
        {
            get
            {
                return this.notSubstComplaintCntField;
            }
            set
            {
                this.notSubstComplaintCntField = value;
            }
        }

        public long noneCompComplaintCnt
        {
            get
            {
                return this.noneCompComplaintCntField;
            }
            set
            {
                this.noneCompComplaintCntField = value;
            }
        }

        public long returnComplaintCnt
        {
            get
            {
                return this.returnComplaintCntField;
            }
            set
            {
                this.returnComplaintCntField = value;
            }
        }

        public long canceledComplaintCnt
        {
            get
            {
                return this.canceledComplaintCntField;
            }
            set
            {
                this.canceledComplaintCntField = value;
            }
        }

        public string complaintReasonsKOAP44
        {
            get
            {
                return this.complaintReasonsKOAP44Field;
            }
            set
            {
                this.complaintReasonsKOAP44Field = value;
            }
        }

        public long oneSupplierRecourseCnt
        {
            get
            {
                return this.oneSupplierRecourseCntField;
            }
            set
            {
                this.oneSupplierRecourseCntField = value;
            }
        }

        public long oneSupplierReqSatisCnt
        {
            get
            {
                return this.oneSupplierReqSatisCntField;
            }
            set
            {
                this.oneSupplierReqSatisCntField = value;
            }
        }

        public long oneSupplierReqRejCnt
        {
            get
            {
                return this.oneSupplierReqRejCntField;
            }
            set
            {
                this.oneSupplierReqRejCntField = value;
            }
        }

        public long requirmentRemOffeCnt
        {
            get
            {
                return this.requirmentRemOffeCntField;
            }
            set
            {
                this.requirmentRemOffeCntField = value;
            }
        }

        public long requestCnclSuplierDefCnt
        {
            get
            {
                return this.requestCnclSuplierDefCntField;
            }
            set
            {
                this.requestCnclSuplierDefCntField = value;
            }
        }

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

        public long pretrialAppealSatisCnt
        {
            get
            {
                return this.pretrialAppealSatisCntField;
            }
            set
            {
                this.pretrialAppealSatisCntField = value;
            }
        }

        public long pretrialAppealRejCnt
        {
            get
            {
                return this.pretrialAppealRejCntField;
            }
            set
            {
                this.pretrialAppealRejCntField = value;
            }
        }

        public long adminViolPurchLowcaseCnt
        {
            get
            {
                return this.adminViolPurchLowcaseCntField;
            }
            set
            {
                this.adminViolPurchLowcaseCntField = value;
            }
        }

        public string lowcaseReasonsKOAP44
        {
            get
            {
                return this.lowcaseReasonsKOAP44Field;
            }
            set
            {
                this.lowcaseReasonsKOAP44Field = value;
            }
        }

        public long adminPenaltyOrdersCnt
        {
            get
            {
                return this.adminPenaltyOrdersCntField;
            }
            set
            {
                this.adminPenaltyOrdersCntField = value;
            }
        }

        public string adminPenaltyOrdersSum
        {
            get
            {
                return this.adminPenaltyOrdersSumField;
            }
            set
            {
                this.adminPenaltyOrdersSumField = value;
            }
        }

        public string adminPenaltyOrdersSatisSum
        {
            get
            {
                return this.adminPenaltyOrdersSatisSumField;
            }
            set
            {
                this.adminPenaltyOrdersSatisSumField = value;
            }
        }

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
