namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeOKDataType : purchaseNoticeNonISBaseType {
        
        private string examinationPlaceField;

        private System.DateTime examinationDateTimeField;

        private bool examinationDateTimeFieldSpecified;

        private string envelopeOpeningPlaceField;

        private System.DateTime envelopeOpeningTimeField;

        private bool envelopeOpeningTimeFieldSpecified;

        private string summingupPlaceField;

        private System.DateTime summingupTimeField;

        private System.DateTime submissionCloseDateTimeField;

        private System.DateTime publicationPlannedDateField;

        private bool publicationPlannedDateFieldSpecified;

        public string examinationPlace {
            get {
                return this.examinationPlaceField;
            }
            set {
                this.examinationPlaceField = value;
            }
        }

        public System.DateTime examinationDateTime {
            get {
                return this.examinationDateTimeField;
            }
            set {
                this.examinationDateTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool examinationDateTimeSpecified {
            get {
                return this.examinationDateTimeFieldSpecified;
            }
            set {
                this.examinationDateTimeFieldSpecified = value;
            }
        }

        public string envelopeOpeningPlace {
            get {
                return this.envelopeOpeningPlaceField;
            }
            set {
                this.envelopeOpeningPlaceField = value;
            }
        }

        public System.DateTime envelopeOpeningTime {
            get {
                return this.envelopeOpeningTimeField;
            }
            set {
                this.envelopeOpeningTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool envelopeOpeningTimeSpecified {
            get {
                return this.envelopeOpeningTimeFieldSpecified;
            }
            set {
                this.envelopeOpeningTimeFieldSpecified = value;
            }
        }

        public string summingupPlace {
            get {
                return this.summingupPlaceField;
            }
            set {
                this.summingupPlaceField = value;
            }
        }

        public System.DateTime summingupTime {
            get {
                return this.summingupTimeField;
            }
            set {
                this.summingupTimeField = value;
            }
        }

        public System.DateTime submissionCloseDateTime {
            get {
                return this.submissionCloseDateTimeField;
            }
            set {
                this.submissionCloseDateTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime publicationPlannedDate {
            get {
                return this.publicationPlannedDateField;
            }
            set {
                this.publicationPlannedDateField = value;
            }
        }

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
