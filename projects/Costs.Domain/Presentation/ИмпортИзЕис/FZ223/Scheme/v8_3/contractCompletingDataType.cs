namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(contractCancellationDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(performanceContractDataType))]
    public class contractCompletingDataType
    {
        private string guidField;

        private string registrationNumberField;

        private string urlEISField;

        private bool terminationField;

        private bool terminationFieldSpecified;

        private string urlVSRZField;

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

        /// <remarks/>
        public string guid
        {
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
            }
        }

        /// <remarks/>
        public string registrationNumber
        {
            get
            {
                return this.registrationNumberField;
            }
            set
            {
                this.registrationNumberField = value;
            }
        }

        /// <remarks/>
        public string urlEIS
        {
            get
            {
                return this.urlEISField;
            }
            set
            {
                this.urlEISField = value;
            }
        }

        /// <remarks/>
        public bool termination
        {
            get
            {
                return this.terminationField;
            }
            set
            {
                this.terminationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminationSpecified
        {
            get
            {
                return this.terminationFieldSpecified;
            }
            set
            {
                this.terminationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string urlVSRZ
        {
            get
            {
                return this.urlVSRZField;
            }
            set
            {
                this.urlVSRZField = value;
            }
        }

        /// <remarks/>
        public System.DateTime createDateTime
        {
            get
            {
                return this.createDateTimeField;
            }
            set
            {
                this.createDateTimeField = value;
            }
        }

        /// <remarks/>
        public customerInfoType customer
        {
            get
            {
                return this.customerField;
            }
            set
            {
                this.customerField = value;
            }
        }

        /// <remarks/>
        public customerInfoType placer
        {
            get
            {
                return this.placerField;
            }
            set
            {
                this.placerField = value;
            }
        }

        /// <remarks/>
        public System.DateTime publicationDate
        {
            get
            {
                return this.publicationDateField;
            }
            set
            {
                this.publicationDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateSpecified
        {
            get
            {
                return this.publicationDateFieldSpecified;
            }
            set
            {
                this.publicationDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public contractCompletingStatusType status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified
        {
            get
            {
                return this.statusFieldSpecified;
            }
            set
            {
                this.statusFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified
        {
            get
            {
                return this.versionFieldSpecified;
            }
            set
            {
                this.versionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool completed
        {
            get
            {
                return this.completedField;
            }
            set
            {
                this.completedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool completedSpecified
        {
            get
            {
                return this.completedFieldSpecified;
            }
            set
            {
                this.completedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string cancelReason
        {
            get
            {
                return this.cancelReasonField;
            }
            set
            {
                this.cancelReasonField = value;
            }
        }

        /// <remarks/>
        public string modificationDescription
        {
            get
            {
                return this.modificationDescriptionField;
            }
            set
            {
                this.modificationDescriptionField = value;
            }
        }

        /// <remarks/>
        public documentListType attachments
        {
            get
            {
                return this.attachmentsField;
            }
            set
            {
                this.attachmentsField = value;
            }
        }

        /// <remarks/>
        public bool hasPenalty
        {
            get
            {
                return this.hasPenaltyField;
            }
            set
            {
                this.hasPenaltyField = value;
            }
        }

        /// <remarks/>
        public string penaltyInfo
        {
            get
            {
                return this.penaltyInfoField;
            }
            set
            {
                this.penaltyInfoField = value;
            }
        }

        /// <remarks/>
        public string contractRegNumber
        {
            get
            {
                return this.contractRegNumberField;
            }
            set
            {
                this.contractRegNumberField = value;
            }
        }

        /// <remarks/>
        public contractCompletingDataTypeContractInfo contractInfo
        {
            get
            {
                return this.contractInfoField;
            }
            set
            {
                this.contractInfoField = value;
            }
        }
    }
}
