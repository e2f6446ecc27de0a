namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(performanceContractDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(contractCancellationDataType))]
    public partial class contractCompletingDataType {
        
        private string guidField;
        
        private string registrationNumberField;
        
        private string urlEISField;
        
        private bool terminationField;

        private bool terminationFieldSpecified;
        
        private string urlVSRZField;
        
        private string urlKisRmisField;
        
        private System.DateTime createDateTimeField;
        
        private customerInfoType customerField;
        
        private customerInfoType placerField;
        
        private System.DateTime publicationDateField;

        private bool publicationDateFieldSpecified;
        
        private contractCompletingStatusType statusField;

        private bool statusFieldSpecified;
        
        private long versionField;

        private bool versionFieldSpecified;
        
        private bool completedField;

        private bool completedFieldSpecified;
        
        private string cancelReasonField;
        
        private string modificationDescriptionField;
        
        private documentListType attachmentsField;
        
        private bool hasPenaltyField;
        
        private string penaltyInfoField;
        
        private string contractRegNumberField;
        
        private contractCompletingDataTypeContractInfo contractInfoField;
        
        private byte[] signatureAuthorizedBodyField;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public string registrationNumber {
            get {
                return this.registrationNumberField;
            }
            set {
                this.registrationNumberField = value;
            }
        }
        
        public string urlEIS {
            get {
                return this.urlEISField;
            }
            set {
                this.urlEISField = value;
            }
        }
        
        public bool termination {
            get {
                return this.terminationField;
            }
            set {
                this.terminationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminationSpecified {
            get {
                return this.terminationFieldSpecified;
            }
            set {
                this.terminationFieldSpecified = value;
            }
        }
        
        public string urlVSRZ {
            get {
                return this.urlVSRZField;
            }
            set {
                this.urlVSRZField = value;
            }
        }
        
        public string urlKisRmis {
            get {
                return this.urlKisRmisField;
            }
            set {
                this.urlKisRmisField = value;
            }
        }
        
        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        public customerInfoType customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        public customerInfoType placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
            }
        }
        
        public System.DateTime publicationDate {
            get {
                return this.publicationDateField;
            }
            set {
                this.publicationDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateSpecified {
            get {
                return this.publicationDateFieldSpecified;
            }
            set {
                this.publicationDateFieldSpecified = value;
            }
        }
        
        public contractCompletingStatusType status {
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
        
        public long version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified {
            get {
                return this.versionFieldSpecified;
            }
            set {
                this.versionFieldSpecified = value;
            }
        }
        
        public bool completed {
            get {
                return this.completedField;
            }
            set {
                this.completedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool completedSpecified {
            get {
                return this.completedFieldSpecified;
            }
            set {
                this.completedFieldSpecified = value;
            }
        }
        
        public string cancelReason {
            get {
                return this.cancelReasonField;
            }
            set {
                this.cancelReasonField = value;
            }
        }
        
        public string modificationDescription {
            get {
                return this.modificationDescriptionField;
            }
            set {
                this.modificationDescriptionField = value;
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
        
        public bool hasPenalty {
            get {
                return this.hasPenaltyField;
            }
            set {
                this.hasPenaltyField = value;
            }
        }
        
        public string penaltyInfo {
            get {
                return this.penaltyInfoField;
            }
            set {
                this.penaltyInfoField = value;
            }
        }
        
        public string contractRegNumber {
            get {
                return this.contractRegNumberField;
            }
            set {
                this.contractRegNumberField = value;
            }
        }
        
        public contractCompletingDataTypeContractInfo contractInfo {
            get {
                return this.contractInfoField;
            }
            set {
                this.contractInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] signatureAuthorizedBody {
            get {
                return this.signatureAuthorizedBodyField;
            }
            set {
                this.signatureAuthorizedBodyField = value;
            }
        }
    }
}
