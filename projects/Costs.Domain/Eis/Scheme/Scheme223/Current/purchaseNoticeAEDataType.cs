#pragma warning disable 1591

namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeAEDataType : purchaseNoticeNonISBaseType {
        
        private electronicPlaceInfoType electronicPlaceInfoField;

        private System.DateTime auctionTimeField;

        private bool auctionTimeFieldSpecified;

        private System.DateTime applExamPeriodTimeField;

        private bool applExamPeriodTimeFieldSpecified;

        private System.DateTime submissionCloseDateTimeField;

        private bool submissionCloseDateTimeFieldSpecified;

        private System.DateTime publicationPlannedDateField;

        private bool publicationPlannedDateFieldSpecified;

        private string examinationPlaceField;

        private System.DateTime examinationDateTimeField;

        private bool examinationDateTimeFieldSpecified;

        private System.DateTime summingupTimeField;

        private bool summingupTimeFieldSpecified;

        private string summingupPlaceField;

        /// <remarks/>
        public electronicPlaceInfoType electronicPlaceInfo {
            get {
                return this.electronicPlaceInfoField;
            }
            set {
                this.electronicPlaceInfoField = value;
            }
        }

        /// <remarks/>
        public System.DateTime auctionTime {
            get {
                return this.auctionTimeField;
            }
            set {
                this.auctionTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auctionTimeSpecified {
            get {
                return this.auctionTimeFieldSpecified;
            }
            set {
                this.auctionTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime applExamPeriodTime {
            get {
                return this.applExamPeriodTimeField;
            }
            set {
                this.applExamPeriodTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applExamPeriodTimeSpecified {
            get {
                return this.applExamPeriodTimeFieldSpecified;
            }
            set {
                this.applExamPeriodTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime submissionCloseDateTime {
            get {
                return this.submissionCloseDateTimeField;
            }
            set {
                this.submissionCloseDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool submissionCloseDateTimeSpecified {
            get {
                return this.submissionCloseDateTimeFieldSpecified;
            }
            set {
                this.submissionCloseDateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime publicationPlannedDate {
            get {
                return this.publicationPlannedDateField;
            }
            set {
                this.publicationPlannedDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationPlannedDateSpecified {
            get {
                return this.publicationPlannedDateFieldSpecified;
            }
            set {
                this.publicationPlannedDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string examinationPlace {
            get {
                return this.examinationPlaceField;
            }
            set {
                this.examinationPlaceField = value;
            }
        }

        /// <remarks/>
        public System.DateTime examinationDateTime {
            get {
                return this.examinationDateTimeField;
            }
            set {
                this.examinationDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool examinationDateTimeSpecified {
            get {
                return this.examinationDateTimeFieldSpecified;
            }
            set {
                this.examinationDateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime summingupTime {
            get {
                return this.summingupTimeField;
            }
            set {
                this.summingupTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summingupTimeSpecified {
            get {
                return this.summingupTimeFieldSpecified;
            }
            set {
                this.summingupTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string summingupPlace {
            get {
                return this.summingupPlaceField;
            }
            set {
                this.summingupPlaceField = value;
            }
        }
    }
}

#pragma warning restore 1591
