using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Scheme223.Current {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/conclusion/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://zakupki.gov.ru/223fz/conclusion/1", IsNullable=false)]
    public partial class planMonitoringConclusion {
        
        private extendedType extendedTypeField;
        
        private customerInfo2Type controlAgencyField;
        
        private planMonitoringConclusionConclusion conclusionField;
        
        private planMonitoringConclusionPlan planField;
        
        private documentListType attachmentsField;
        
        private string additionalInfoField;
        
        /// <remarks/>
        public extendedType extendedType {
            get {
                return this.extendedTypeField;
            }
            set {
                this.extendedTypeField = value;
            }
        }
        
        /// <remarks/>
        public customerInfo2Type controlAgency {
            get {
                return this.controlAgencyField;
            }
            set {
                this.controlAgencyField = value;
            }
        }
        
        /// <remarks/>
        public planMonitoringConclusionConclusion conclusion {
            get {
                return this.conclusionField;
            }
            set {
                this.conclusionField = value;
            }
        }
        
        /// <remarks/>
        public planMonitoringConclusionPlan plan {
            get {
                return this.planField;
            }
            set {
                this.planField = value;
            }
        }
        
        /// <remarks/>
        public documentListType attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
        
        /// <remarks/>
        public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/conclusion/1")]
    public partial class planMonitoringConclusionConclusion {
        
        private System.DateTime issueDateField;
        
        private int issueDayField;
        
        private string issueMonthField;
        
        private int issueYearField;
        
        private System.DateTime evaluationDateField;
        
        private int evaluationDayField;
        
        private string evaluationMonthField;
        
        private int evaluationYearField;
        
        private string regNumberField;
        
        private planInformationType planInformationTypeField;
        
        private int[] discrepancyIndicatorsField;
        
        private discrepancyPositionType[] discrepancyPositionsField;
        
        private discrepancyNotificationInfoType discrepancyNotificationInfoField;
        
        private bool notObservingAnnualVolumeField;
        
        private bool notObservingAnnualVolumeFieldSpecified;
        
        private bool notObservingAnnualVolumeSMBField;
        
        private bool notObservingAnnualVolumeSMBFieldSpecified;
        
        private bool noApprovedCustomerListGwsField;
        
        private bool noApprovedCustomerListGwsFieldSpecified;
        
        private bool planNotCorrespondListGwsField;
        
        private bool planNotCorrespondListGwsFieldSpecified;
        
        private bool notObservingPlannedHiTechAnnualVolumeField;
        
        private bool notObservingPlannedHiTechAnnualVolumeFieldSpecified;
        
        private bool notObservingHiTechAnnualVolumeField;
        
        private bool notObservingHiTechAnnualVolumeFieldSpecified;
        
        private bool notRequirementsField;
        
        private bool notRequirementsFieldSpecified;
        
        private placementType2 placementTypeField;
        
        private bool placementTypeFieldSpecified;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private string guidField;
        
        private System.DateTime submissionDateField;
        
        private bool submissionDateFieldSpecified;
        
        private conclusionType conclusionTypeField;
        
        private bool conclusionTypeFieldSpecified;
        
        private System.DateTime placementDateField;
        
        private bool placementDateFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime issueDate {
            get {
                return this.issueDateField;
            }
            set {
                this.issueDateField = value;
            }
        }
        
        /// <remarks/>
        public int issueDay {
            get {
                return this.issueDayField;
            }
            set {
                this.issueDayField = value;
            }
        }
        
        /// <remarks/>
        public string issueMonth {
            get {
                return this.issueMonthField;
            }
            set {
                this.issueMonthField = value;
            }
        }
        
        /// <remarks/>
        public int issueYear {
            get {
                return this.issueYearField;
            }
            set {
                this.issueYearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime evaluationDate {
            get {
                return this.evaluationDateField;
            }
            set {
                this.evaluationDateField = value;
            }
        }
        
        /// <remarks/>
        public int evaluationDay {
            get {
                return this.evaluationDayField;
            }
            set {
                this.evaluationDayField = value;
            }
        }
        
        /// <remarks/>
        public string evaluationMonth {
            get {
                return this.evaluationMonthField;
            }
            set {
                this.evaluationMonthField = value;
            }
        }
        
        /// <remarks/>
        public int evaluationYear {
            get {
                return this.evaluationYearField;
            }
            set {
                this.evaluationYearField = value;
            }
        }
        
        /// <remarks/>
        public string regNumber {
            get {
                return this.regNumberField;
            }
            set {
                this.regNumberField = value;
            }
        }
        
        /// <remarks/>
        public planInformationType planInformationType {
            get {
                return this.planInformationTypeField;
            }
            set {
                this.planInformationTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("discrepancyIndicators")]
        public int[] discrepancyIndicators {
            get {
                return this.discrepancyIndicatorsField;
            }
            set {
                this.discrepancyIndicatorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("discrepancyPositions")]
        public discrepancyPositionType[] discrepancyPositions {
            get {
                return this.discrepancyPositionsField;
            }
            set {
                this.discrepancyPositionsField = value;
            }
        }
        
        /// <remarks/>
        public discrepancyNotificationInfoType discrepancyNotificationInfo {
            get {
                return this.discrepancyNotificationInfoField;
            }
            set {
                this.discrepancyNotificationInfoField = value;
            }
        }
        
        /// <remarks/>
        public bool notObservingAnnualVolume {
            get {
                return this.notObservingAnnualVolumeField;
            }
            set {
                this.notObservingAnnualVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notObservingAnnualVolumeSpecified {
            get {
                return this.notObservingAnnualVolumeFieldSpecified;
            }
            set {
                this.notObservingAnnualVolumeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool notObservingAnnualVolumeSMB {
            get {
                return this.notObservingAnnualVolumeSMBField;
            }
            set {
                this.notObservingAnnualVolumeSMBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notObservingAnnualVolumeSMBSpecified {
            get {
                return this.notObservingAnnualVolumeSMBFieldSpecified;
            }
            set {
                this.notObservingAnnualVolumeSMBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool noApprovedCustomerListGws {
            get {
                return this.noApprovedCustomerListGwsField;
            }
            set {
                this.noApprovedCustomerListGwsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noApprovedCustomerListGwsSpecified {
            get {
                return this.noApprovedCustomerListGwsFieldSpecified;
            }
            set {
                this.noApprovedCustomerListGwsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool planNotCorrespondListGws {
            get {
                return this.planNotCorrespondListGwsField;
            }
            set {
                this.planNotCorrespondListGwsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool planNotCorrespondListGwsSpecified {
            get {
                return this.planNotCorrespondListGwsFieldSpecified;
            }
            set {
                this.planNotCorrespondListGwsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool notObservingPlannedHiTechAnnualVolume {
            get {
                return this.notObservingPlannedHiTechAnnualVolumeField;
            }
            set {
                this.notObservingPlannedHiTechAnnualVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notObservingPlannedHiTechAnnualVolumeSpecified {
            get {
                return this.notObservingPlannedHiTechAnnualVolumeFieldSpecified;
            }
            set {
                this.notObservingPlannedHiTechAnnualVolumeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool notObservingHiTechAnnualVolume {
            get {
                return this.notObservingHiTechAnnualVolumeField;
            }
            set {
                this.notObservingHiTechAnnualVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notObservingHiTechAnnualVolumeSpecified {
            get {
                return this.notObservingHiTechAnnualVolumeFieldSpecified;
            }
            set {
                this.notObservingHiTechAnnualVolumeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool notRequirements {
            get {
                return this.notRequirementsField;
            }
            set {
                this.notRequirementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notRequirementsSpecified {
            get {
                return this.notRequirementsFieldSpecified;
            }
            set {
                this.notRequirementsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public placementType2 placementType {
            get {
                return this.placementTypeField;
            }
            set {
                this.placementTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool placementTypeSpecified {
            get {
                return this.placementTypeFieldSpecified;
            }
            set {
                this.placementTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime publicationDateTime {
            get {
                return this.publicationDateTimeField;
            }
            set {
                this.publicationDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateTimeSpecified {
            get {
                return this.publicationDateTimeFieldSpecified;
            }
            set {
                this.publicationDateTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime submissionDate {
            get {
                return this.submissionDateField;
            }
            set {
                this.submissionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool submissionDateSpecified {
            get {
                return this.submissionDateFieldSpecified;
            }
            set {
                this.submissionDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public conclusionType conclusionType {
            get {
                return this.conclusionTypeField;
            }
            set {
                this.conclusionTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool conclusionTypeSpecified {
            get {
                return this.conclusionTypeFieldSpecified;
            }
            set {
                this.conclusionTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime placementDate {
            get {
                return this.placementDateField;
            }
            set {
                this.placementDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool placementDateSpecified {
            get {
                return this.placementDateFieldSpecified;
            }
            set {
                this.placementDateFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/conclusion/1")]
    public partial class discrepancyNotificationInfoType {
        
        private int issueDayField;
        
        private string issueMonthField;
        
        private int issueYearField;
        
        private string regNumberField;
        
        /// <remarks/>
        public int issueDay {
            get {
                return this.issueDayField;
            }
            set {
                this.issueDayField = value;
            }
        }
        
        /// <remarks/>
        public string issueMonth {
            get {
                return this.issueMonthField;
            }
            set {
                this.issueMonthField = value;
            }
        }
        
        /// <remarks/>
        public int issueYear {
            get {
                return this.issueYearField;
            }
            set {
                this.issueYearField = value;
            }
        }
        
        /// <remarks/>
        public string regNumber {
            get {
                return this.regNumberField;
            }
            set {
                this.regNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/conclusion/1")]
    public partial class planMonitoringConclusionPlan {
        
        private long planVersionField;
        
        private string regNumberField;
        
        private string headerGuidSMBField;
        
        private string headerGuidInnovField;
        
        private customerInfo2Type customerAgencyField;
        
        private planType2 planTypeField;
        
        private bool planTypeFieldSpecified;
        
        private long yearField;
        
        private bool yearFieldSpecified;
        
        private string planGuidField;
        
        /// <remarks/>
        public long planVersion {
            get {
                return this.planVersionField;
            }
            set {
                this.planVersionField = value;
            }
        }
        
        /// <remarks/>
        public string regNumber {
            get {
                return this.regNumberField;
            }
            set {
                this.regNumberField = value;
            }
        }
        
        /// <remarks/>
        public string headerGuidSMB {
            get {
                return this.headerGuidSMBField;
            }
            set {
                this.headerGuidSMBField = value;
            }
        }
        
        /// <remarks/>
        public string headerGuidInnov {
            get {
                return this.headerGuidInnovField;
            }
            set {
                this.headerGuidInnovField = value;
            }
        }
        
        /// <remarks/>
        public customerInfo2Type customerAgency {
            get {
                return this.customerAgencyField;
            }
            set {
                this.customerAgencyField = value;
            }
        }
        
        /// <remarks/>
        public planType2 planType {
            get {
                return this.planTypeField;
            }
            set {
                this.planTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool planTypeSpecified {
            get {
                return this.planTypeFieldSpecified;
            }
            set {
                this.planTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool yearSpecified {
            get {
                return this.yearFieldSpecified;
            }
            set {
                this.yearFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string planGuid {
            get {
                return this.planGuidField;
            }
            set {
                this.planGuidField = value;
            }
        }
    }
}
