#pragma warning disable 1591

namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeOADataType : purchaseNoticeNonISBaseType {
        
        private string examinationPlaceField;

        private System.DateTime examinationDateTimeField;

        private bool examinationDateTimeFieldSpecified;

        private string auctionPlaceField;

        private System.DateTime auctionTimeField;

        private bool auctionTimeFieldSpecified;

        private string summingupPlaceField;

        private System.DateTime summingupTimeField;

        private bool summingupTimeFieldSpecified;

        private System.DateTime submissionCloseDateTimeField;

        private System.DateTime publicationPlannedDateField;

        private bool publicationPlannedDateFieldSpecified;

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
        public string auctionPlace {
            get {
                return this.auctionPlaceField;
            }
            set {
                this.auctionPlaceField = value;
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
        public string summingupPlace {
            get {
                return this.summingupPlaceField;
            }
            set {
                this.summingupPlaceField = value;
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
        public System.DateTime submissionCloseDateTime {
            get {
                return this.submissionCloseDateTimeField;
            }
            set {
                this.submissionCloseDateTimeField = value;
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
    }
}

#pragma warning restore 1591
