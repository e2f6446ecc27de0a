namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(innovationPlanDataItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchasePlanDataItemType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public abstract partial class basePlanDataItemType {
        
        private string guidField;
        
        private int ordinalNumberField;
        
        private string contractSubjectField;
        
        private customerInfoType planItemCustomerField;
        
        private string minimumRequirementsField;
        
        private System.DateTime contractEndDateField;
        
        private string additionalInfoField;
        
        private string modificationDescriptionField;
        
        private purchasePlanItemStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private bool isPurchasePlacedField;
        
        private bool isPurchasePlacedFieldSpecified;
        
        private bool changedGWSAndDatesField;
        
        private bool changedGWSAndDatesFieldSpecified;
        
        private bool changedNMSKMoreTenPercentField;
        
        private bool changedNMSKMoreTenPercentFieldSpecified;
        
        private bool otherChangesField;
        
        private bool otherChangesFieldSpecified;
        
        private purchasePlanItemCheckResultType checkResultField;
        
        private bool checkResultFieldSpecified;
        
        private string errorMessagesField;
        
        private cancellationReasonType cancellationReasonField;
        
        private bool cancellationReasonFieldSpecified;
        
        private bool longTermField;
        
        private bool sharedField;
        
        private bool sharedFieldSpecified;
        
        private string initialPositionIdField;
        
        private longTermVolumeType longTermVolumesField;
        
        private longTermVolumeType longTermSMBVolumesField;
        
        public basePlanDataItemType() {
            this.longTermField = false;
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
        public int ordinalNumber {
            get {
                return this.ordinalNumberField;
            }
            set {
                this.ordinalNumberField = value;
            }
        }
        
        /// <remarks/>
        public string contractSubject {
            get {
                return this.contractSubjectField;
            }
            set {
                this.contractSubjectField = value;
            }
        }
        
        /// <remarks/>
        public customerInfoType planItemCustomer {
            get {
                return this.planItemCustomerField;
            }
            set {
                this.planItemCustomerField = value;
            }
        }
        
        /// <remarks/>
        public string minimumRequirements {
            get {
                return this.minimumRequirementsField;
            }
            set {
                this.minimumRequirementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime contractEndDate {
            get {
                return this.contractEndDateField;
            }
            set {
                this.contractEndDateField = value;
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
        
        /// <remarks/>
        public string modificationDescription {
            get {
                return this.modificationDescriptionField;
            }
            set {
                this.modificationDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public purchasePlanItemStatusType status {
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
        public bool isPurchasePlaced {
            get {
                return this.isPurchasePlacedField;
            }
            set {
                this.isPurchasePlacedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPurchasePlacedSpecified {
            get {
                return this.isPurchasePlacedFieldSpecified;
            }
            set {
                this.isPurchasePlacedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool changedGWSAndDates {
            get {
                return this.changedGWSAndDatesField;
            }
            set {
                this.changedGWSAndDatesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changedGWSAndDatesSpecified {
            get {
                return this.changedGWSAndDatesFieldSpecified;
            }
            set {
                this.changedGWSAndDatesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool changedNMSKMoreTenPercent {
            get {
                return this.changedNMSKMoreTenPercentField;
            }
            set {
                this.changedNMSKMoreTenPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changedNMSKMoreTenPercentSpecified {
            get {
                return this.changedNMSKMoreTenPercentFieldSpecified;
            }
            set {
                this.changedNMSKMoreTenPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool otherChanges {
            get {
                return this.otherChangesField;
            }
            set {
                this.otherChangesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool otherChangesSpecified {
            get {
                return this.otherChangesFieldSpecified;
            }
            set {
                this.otherChangesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public purchasePlanItemCheckResultType checkResult {
            get {
                return this.checkResultField;
            }
            set {
                this.checkResultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool checkResultSpecified {
            get {
                return this.checkResultFieldSpecified;
            }
            set {
                this.checkResultFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                this.errorMessagesField = value;
            }
        }
        
        /// <remarks/>
        public cancellationReasonType cancellationReason {
            get {
                return this.cancellationReasonField;
            }
            set {
                this.cancellationReasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cancellationReasonSpecified {
            get {
                return this.cancellationReasonFieldSpecified;
            }
            set {
                this.cancellationReasonFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool longTerm {
            get {
                return this.longTermField;
            }
            set {
                this.longTermField = value;
            }
        }
        
        /// <remarks/>
        public bool shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sharedSpecified {
            get {
                return this.sharedFieldSpecified;
            }
            set {
                this.sharedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string initialPositionId {
            get {
                return this.initialPositionIdField;
            }
            set {
                this.initialPositionIdField = value;
            }
        }
        
        /// <remarks/>
        public longTermVolumeType longTermVolumes {
            get {
                return this.longTermVolumesField;
            }
            set {
                this.longTermVolumesField = value;
            }
        }
        
        /// <remarks/>
        public longTermVolumeType longTermSMBVolumes {
            get {
                return this.longTermSMBVolumesField;
            }
            set {
                this.longTermSMBVolumesField = value;
            }
        }
    }
}
