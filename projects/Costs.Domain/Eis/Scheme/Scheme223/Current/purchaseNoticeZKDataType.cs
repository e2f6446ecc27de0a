#pragma warning disable 1591

namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeZKDataType : purchaseNoticeNonISBaseType {
        
        private System.DateTime quotationExaminationTimeField;

        private string quotationExaminationPlaceField;

        private string quotationExaminationOrderField;

        private string quotationFormField;

        private System.DateTime submissionCloseDateTimeField;

        private bool submissionCloseDateTimeFieldSpecified;

        private System.DateTime publicationPlannedDateField;

        private bool publicationPlannedDateFieldSpecified;

        private System.DateTime summingupDateField;

        private bool summingupDateFieldSpecified;

        private string summingupPlaceField;

        /// <remarks/>
        public System.DateTime quotationExaminationTime {
            get {
                return this.quotationExaminationTimeField;
            }
            set {
                this.quotationExaminationTimeField = value;
            }
        }

        /// <remarks/>
        public string quotationExaminationPlace {
            get {
                return this.quotationExaminationPlaceField;
            }
            set {
                this.quotationExaminationPlaceField = value;
            }
        }

        /// <remarks/>
        public string quotationExaminationOrder {
            get {
                return this.quotationExaminationOrderField;
            }
            set {
                this.quotationExaminationOrderField = value;
            }
        }

        /// <remarks/>
        public string quotationForm {
            get {
                return this.quotationFormField;
            }
            set {
                this.quotationFormField = value;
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
