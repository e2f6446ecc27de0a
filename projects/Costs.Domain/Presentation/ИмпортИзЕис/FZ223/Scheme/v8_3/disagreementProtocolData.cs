using System;
using System.Xml.Serialization;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/disagreementProtocol/1")]
    public partial class disagreementProtocolData {
        
        private System.DateTime publicationDateField;
        
        private int disagreementTypeField;
        
        private System.DateTime rejectionDateField;
        
        private bool rejectionDateFieldSpecified;
        
        private string reasonRejectionField;
        
        private disagreementsProtocolStatus statusField;
        
        private bool statusFieldSpecified;
        
        private conclusion conclusionField;
        
        private disagreements disagreementsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime publicationDate {
            get {
                return this.publicationDateField;
            }
            set {
                this.publicationDateField = value;
            }
        }
        
        /// <remarks/>
        public int disagreementType {
            get {
                return this.disagreementTypeField;
            }
            set {
                this.disagreementTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime rejectionDate {
            get {
                return this.rejectionDateField;
            }
            set {
                this.rejectionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rejectionDateSpecified {
            get {
                return this.rejectionDateFieldSpecified;
            }
            set {
                this.rejectionDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string reasonRejection {
            get {
                return this.reasonRejectionField;
            }
            set {
                this.reasonRejectionField = value;
            }
        }
        
        /// <remarks/>
        public disagreementsProtocolStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public conclusion conclusion {
            get {
                return this.conclusionField;
            }
            set {
                this.conclusionField = value;
            }
        }
        
        /// <remarks/>
        public disagreements disagreements {
            get {
                return this.disagreementsField;
            }
            set {
                this.disagreementsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/disagreementProtocol/1")]
    public partial class conclusion {
        
        private string conclusionRegNumberField;
        
        private string planRegNumberField;
        
        private purchasePlanStatusType1 statusField;
        
        private bool statusFieldSpecified;
        
        private placementType typeField;
        
        private string authorityAgencyFullNameField;
        
        private System.DateTime evaluationDateField;
        
        private string msbCustomerAgencyNameField;
        
        private int msbPeriodField;
        
        private bool msbPeriodFieldSpecified;
        
        private string innovMsbCustomerAgencyNameField;
        
        private int innovMsbPeriodField;
        
        private bool innovMsbPeriodFieldSpecified;
        
        /// <remarks/>
        public string conclusionRegNumber {
            get {
                return this.conclusionRegNumberField;
            }
            set {
                this.conclusionRegNumberField = value;
            }
        }
        
        /// <remarks/>
        public string planRegNumber {
            get {
                return this.planRegNumberField;
            }
            set {
                this.planRegNumberField = value;
            }
        }
        
        /// <remarks/>
        public purchasePlanStatusType1 status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public placementType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string authorityAgencyFullName {
            get {
                return this.authorityAgencyFullNameField;
            }
            set {
                this.authorityAgencyFullNameField = value;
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
        public string msbCustomerAgencyName {
            get {
                return this.msbCustomerAgencyNameField;
            }
            set {
                this.msbCustomerAgencyNameField = value;
            }
        }
        
        /// <remarks/>
        public int msbPeriod {
            get {
                return this.msbPeriodField;
            }
            set {
                this.msbPeriodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool msbPeriodSpecified {
            get {
                return this.msbPeriodFieldSpecified;
            }
            set {
                this.msbPeriodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string innovMsbCustomerAgencyName {
            get {
                return this.innovMsbCustomerAgencyNameField;
            }
            set {
                this.innovMsbCustomerAgencyNameField = value;
            }
        }
        
        /// <remarks/>
        public int innovMsbPeriod {
            get {
                return this.innovMsbPeriodField;
            }
            set {
                this.innovMsbPeriodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool innovMsbPeriodSpecified {
            get {
                return this.innovMsbPeriodFieldSpecified;
            }
            set {
                this.innovMsbPeriodFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/disagreementProtocol/1")]
    public partial class disagreements {
        
        private bool notObservedAnnualAmountField;
        
        private bool notObservedAnnualAmountFieldSpecified;
        
        private string notObservedAnnualAmountInfoField;
        
        private bool noApprovedListGWSField;
        
        private bool noApprovedListGWSFieldSpecified;
        
        private string noApprovedListGWSInfoField;
        
        private bool notCorrespondListGWSField;
        
        private bool notCorrespondListGWSFieldSpecified;
        
        private string notCorrespondListGWSInfoField;
        
        private bool notObservedAnnualAmountSmbField;
        
        private bool notObservedAnnualAmountSmbFieldSpecified;
        
        private string notObservedAnnualAmountSmbInfoField;
        
        private bool notObservingRequirementsField;
        
        private bool notObservingRequirementsFieldSpecified;
        
        private string notObservingRequirementsInfoField;
        
        private bool innovationVolumeForSmbNotMetField;
        
        private bool innovationVolumeForSmbNotMetFieldSpecified;
        
        private string innovationVolumeForSmbViolationField;
        
        private bool notObservingInnovativeRequirementsField;
        
        private bool notObservingInnovativeRequirementsFieldSpecified;
        
        private string notObservingInnovativeRequirementsInfoField;
        
        /// <remarks/>
        public bool notObservedAnnualAmount {
            get {
                return this.notObservedAnnualAmountField;
            }
            set {
                this.notObservedAnnualAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notObservedAnnualAmountSpecified {
            get {
                return this.notObservedAnnualAmountFieldSpecified;
            }
            set {
                this.notObservedAnnualAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string notObservedAnnualAmountInfo {
            get {
                return this.notObservedAnnualAmountInfoField;
            }
            set {
                this.notObservedAnnualAmountInfoField = value;
            }
        }
        
        /// <remarks/>
        public bool noApprovedListGWS {
            get {
                return this.noApprovedListGWSField;
            }
            set {
                this.noApprovedListGWSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noApprovedListGWSSpecified {
            get {
                return this.noApprovedListGWSFieldSpecified;
            }
            set {
                this.noApprovedListGWSFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string noApprovedListGWSInfo {
            get {
                return this.noApprovedListGWSInfoField;
            }
            set {
                this.noApprovedListGWSInfoField = value;
            }
        }
        
        /// <remarks/>
        public bool notCorrespondListGWS {
            get {
                return this.notCorrespondListGWSField;
            }
            set {
                this.notCorrespondListGWSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notCorrespondListGWSSpecified {
            get {
                return this.notCorrespondListGWSFieldSpecified;
            }
            set {
                this.notCorrespondListGWSFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string notCorrespondListGWSInfo {
            get {
                return this.notCorrespondListGWSInfoField;
            }
            set {
                this.notCorrespondListGWSInfoField = value;
            }
        }
        
        /// <remarks/>
        public bool notObservedAnnualAmountSmb {
            get {
                return this.notObservedAnnualAmountSmbField;
            }
            set {
                this.notObservedAnnualAmountSmbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notObservedAnnualAmountSmbSpecified {
            get {
                return this.notObservedAnnualAmountSmbFieldSpecified;
            }
            set {
                this.notObservedAnnualAmountSmbFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string notObservedAnnualAmountSmbInfo {
            get {
                return this.notObservedAnnualAmountSmbInfoField;
            }
            set {
                this.notObservedAnnualAmountSmbInfoField = value;
            }
        }
        
        /// <remarks/>
        public bool notObservingRequirements {
            get {
                return this.notObservingRequirementsField;
            }
            set {
                this.notObservingRequirementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notObservingRequirementsSpecified {
            get {
                return this.notObservingRequirementsFieldSpecified;
            }
            set {
                this.notObservingRequirementsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string notObservingRequirementsInfo {
            get {
                return this.notObservingRequirementsInfoField;
            }
            set {
                this.notObservingRequirementsInfoField = value;
            }
        }
        
        /// <remarks/>
        public bool innovationVolumeForSmbNotMet {
            get {
                return this.innovationVolumeForSmbNotMetField;
            }
            set {
                this.innovationVolumeForSmbNotMetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool innovationVolumeForSmbNotMetSpecified {
            get {
                return this.innovationVolumeForSmbNotMetFieldSpecified;
            }
            set {
                this.innovationVolumeForSmbNotMetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string innovationVolumeForSmbViolation {
            get {
                return this.innovationVolumeForSmbViolationField;
            }
            set {
                this.innovationVolumeForSmbViolationField = value;
            }
        }
        
        /// <remarks/>
        public bool notObservingInnovativeRequirements {
            get {
                return this.notObservingInnovativeRequirementsField;
            }
            set {
                this.notObservingInnovativeRequirementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notObservingInnovativeRequirementsSpecified {
            get {
                return this.notObservingInnovativeRequirementsFieldSpecified;
            }
            set {
                this.notObservingInnovativeRequirementsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string notObservingInnovativeRequirementsInfo {
            get {
                return this.notObservingInnovativeRequirementsInfoField;
            }
            set {
                this.notObservingInnovativeRequirementsInfoField = value;
            }
        }
    }
}
