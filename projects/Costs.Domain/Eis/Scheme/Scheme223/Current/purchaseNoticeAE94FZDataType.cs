#pragma warning disable 1591

namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeAE94FZDataType : purchaseNoticeNonISBaseType {
        
        private electronicPlaceInfoType electronicPlaceInfoField;

        private System.DateTime auctionTimeField;

        private bool auctionTimeFieldSpecified;

        private string applExamPlaceField;

        private System.DateTime applExamPeriodTimeField;

        private bool applExamPeriodTimeFieldSpecified;

        private System.DateTime submissionCloseDateTimeField;

        private bool submissionCloseDateTimeFieldSpecified;

        private System.DateTime publicationPlannedDateField;

        private bool publicationPlannedDateFieldSpecified;

        private System.DateTime considerationSecondPartDateField;

        private bool considerationSecondPartDateFieldSpecified;

        private string summingupPlaceField;

        private System.DateTime summingupDateField;

        private bool summingupDateFieldSpecified;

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
        public string applExamPlace {
            get {
                return this.applExamPlaceField;
            }
            set {
                this.applExamPlaceField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime considerationSecondPartDate {
            get {
                return this.considerationSecondPartDateField;
            }
            set {
                this.considerationSecondPartDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool considerationSecondPartDateSpecified {
            get {
                return this.considerationSecondPartDateFieldSpecified;
            }
            set {
                this.considerationSecondPartDateFieldSpecified = value;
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime summingupDate {
            get {
                return this.summingupDateField;
            }
            set {
                this.summingupDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summingupDateSpecified {
            get {
                return this.summingupDateFieldSpecified;
            }
            set {
                this.summingupDateFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
