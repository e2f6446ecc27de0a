namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/disagreementProtocol/1")]
    public class disagreementProtocolData {
        
        private string guidField;
        
        private System.DateTime publicationDateField;
        
        private int disagreementTypeField;
        
        private System.DateTime rejectionDateField;
        
        private bool rejectionDateFieldSpecified;
        
        private string reasonRejectionField;
        
        private disagreementsProtocolStatus statusField;
        
        private bool statusFieldSpecified;
        
        private conclusion conclusionField;
        
        private customerInfo2Type placerAgencyField;
        
        private disagreements disagreementsField;
        
        private string additionalInfoField;
        
        private documentListType attachmentsField;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime publicationDate {
            get {
                return this.publicationDateField;
            }
            set {
                this.publicationDateField = value;
            }
        }
        
        public int disagreementType {
            get {
                return this.disagreementTypeField;
            }
            set {
                this.disagreementTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime rejectionDate {
            get {
                return this.rejectionDateField;
            }
            set {
                this.rejectionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rejectionDateSpecified {
            get {
                return this.rejectionDateFieldSpecified;
            }
            set {
                this.rejectionDateFieldSpecified = value;
            }
        }
        
        public string reasonRejection {
            get {
                return this.reasonRejectionField;
            }
            set {
                this.reasonRejectionField = value;
            }
        }
        
        public disagreementsProtocolStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        public conclusion conclusion {
            get {
                return this.conclusionField;
            }
            set {
                this.conclusionField = value;
            }
        }
        
        public customerInfo2Type placerAgency {
            get {
                return this.placerAgencyField;
            }
            set {
                this.placerAgencyField = value;
            }
        }
        
        public disagreements disagreements {
            get {
                return this.disagreementsField;
            }
            set {
                this.disagreementsField = value;
            }
        }
        
        public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
            }
        }
        
        public documentListType attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/disagreementProtocol/1")]
    public class conclusion {
        
        private string conclusionRegNumberField;
        
        private string planRegNumberField;
        
        private string planGuidField;
        
        private purchasePlanStatusType statusField;
        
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
        
        public string conclusionRegNumber {
            get {
                return this.conclusionRegNumberField;
            }
            set {
                this.conclusionRegNumberField = value;
            }
        }
        
        public string planRegNumber {
            get {
                return this.planRegNumberField;
            }
            set {
                this.planRegNumberField = value;
            }
        }
        
        public string planGuid {
            get {
                return this.planGuidField;
            }
            set {
                this.planGuidField = value;
            }
        }
        
        public purchasePlanStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        public placementType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string authorityAgencyFullName {
            get {
                return this.authorityAgencyFullNameField;
            }
            set {
                this.authorityAgencyFullNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime evaluationDate {
            get {
                return this.evaluationDateField;
            }
            set {
                this.evaluationDateField = value;
            }
        }
        
        public string msbCustomerAgencyName {
            get {
                return this.msbCustomerAgencyNameField;
            }
            set {
                this.msbCustomerAgencyNameField = value;
            }
        }
        
        public int msbPeriod {
            get {
                return this.msbPeriodField;
            }
            set {
                this.msbPeriodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool msbPeriodSpecified {
            get {
                return this.msbPeriodFieldSpecified;
            }
            set {
                this.msbPeriodFieldSpecified = value;
            }
        }
        
        public string innovMsbCustomerAgencyName {
            get {
                return this.innovMsbCustomerAgencyNameField;
            }
            set {
                this.innovMsbCustomerAgencyNameField = value;
            }
        }
        
        public int innovMsbPeriod {
            get {
                return this.innovMsbPeriodField;
            }
            set {
                this.innovMsbPeriodField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/disagreementProtocol/1")]
    public class disagreements {
        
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
        
        public bool notObservedAnnualAmount {
            get {
                return this.notObservedAnnualAmountField;
            }
            set {
                this.notObservedAnnualAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notObservedAnnualAmountSpecified {
            get {
                return this.notObservedAnnualAmountFieldSpecified;
            }
            set {
                this.notObservedAnnualAmountFieldSpecified = value;
            }
        }
        
        public string notObservedAnnualAmountInfo {
            get {
                return this.notObservedAnnualAmountInfoField;
            }
            set {
                this.notObservedAnnualAmountInfoField = value;
            }
        }
        
        public bool noApprovedListGWS {
            get {
                return this.noApprovedListGWSField;
            }
            set {
                this.noApprovedListGWSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noApprovedListGWSSpecified {
            get {
                return this.noApprovedListGWSFieldSpecified;
            }
            set {
                this.noApprovedListGWSFieldSpecified = value;
            }
        }
        
        public string noApprovedListGWSInfo {
            get {
                return this.noApprovedListGWSInfoField;
            }
            set {
                this.noApprovedListGWSInfoField = value;
            }
        }
        
        public bool notCorrespondListGWS {
            get {
                return this.notCorrespondListGWSField;
            }
            set {
                this.notCorrespondListGWSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notCorrespondListGWSSpecified {
            get {
                return this.notCorrespondListGWSFieldSpecified;
            }
            set {
                this.notCorrespondListGWSFieldSpecified = value;
            }
        }
        
        public string notCorrespondListGWSInfo {
            get {
                return this.notCorrespondListGWSInfoField;
            }
            set {
                this.notCorrespondListGWSInfoField = value;
            }
        }
        
        public bool notObservedAnnualAmountSmb {
            get {
                return this.notObservedAnnualAmountSmbField;
            }
            set {
                this.notObservedAnnualAmountSmbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notObservedAnnualAmountSmbSpecified {
            get {
                return this.notObservedAnnualAmountSmbFieldSpecified;
            }
            set {
                this.notObservedAnnualAmountSmbFieldSpecified = value;
            }
        }
        
        public string notObservedAnnualAmountSmbInfo {
            get {
                return this.notObservedAnnualAmountSmbInfoField;
            }
            set {
                this.notObservedAnnualAmountSmbInfoField = value;
            }
        }
        
        public bool notObservingRequirements {
            get {
                return this.notObservingRequirementsField;
            }
            set {
                this.notObservingRequirementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notObservingRequirementsSpecified {
            get {
                return this.notObservingRequirementsFieldSpecified;
            }
            set {
                this.notObservingRequirementsFieldSpecified = value;
            }
        }
        
        public string notObservingRequirementsInfo {
            get {
                return this.notObservingRequirementsInfoField;
            }
            set {
                this.notObservingRequirementsInfoField = value;
            }
        }
        
        public bool innovationVolumeForSmbNotMet {
            get {
                return this.innovationVolumeForSmbNotMetField;
            }
            set {
                this.innovationVolumeForSmbNotMetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool innovationVolumeForSmbNotMetSpecified {
            get {
                return this.innovationVolumeForSmbNotMetFieldSpecified;
            }
            set {
                this.innovationVolumeForSmbNotMetFieldSpecified = value;
            }
        }
        
        public string innovationVolumeForSmbViolation {
            get {
                return this.innovationVolumeForSmbViolationField;
            }
            set {
                this.innovationVolumeForSmbViolationField = value;
            }
        }
        
        public bool notObservingInnovativeRequirements {
            get {
                return this.notObservingInnovativeRequirementsField;
            }
            set {
                this.notObservingInnovativeRequirementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notObservingInnovativeRequirementsSpecified {
            get {
                return this.notObservingInnovativeRequirementsFieldSpecified;
            }
            set {
                this.notObservingInnovativeRequirementsFieldSpecified = value;
            }
        }
        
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
