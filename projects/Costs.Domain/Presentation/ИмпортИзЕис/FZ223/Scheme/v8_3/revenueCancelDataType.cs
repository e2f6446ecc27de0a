using System;
using System.Xml.Serialization;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/revenue/1")]
    public partial class revenueCancelDataType
    {

        private string guidField;

        private customerInfoType customerField;

        private string urlEISField;

        private string urlVSRZField;

        private string revenueGuidField;

        private string revenueRegistrationNumberField;

        private revenueType typeField;

        private int periodYearField;

        private int periodQuarterField;

        private bool periodQuarterFieldSpecified;

        private System.DateTime cancelDateField;

        private string cancelReasonField;

        private System.DateTime createDateTimeField;

        private System.DateTime publicationDateTimeField;

        private bool publicationDateTimeFieldSpecified;

        private documentListType attachmentsField;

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
        public string revenueGuid
        {
            get
            {
                return this.revenueGuidField;
            }
            set
            {
                this.revenueGuidField = value;
            }
        }

        /// <remarks/>
        public string revenueRegistrationNumber
        {
            get
            {
                return this.revenueRegistrationNumberField;
            }
            set
            {
                this.revenueRegistrationNumberField = value;
            }
        }

        /// <remarks/>
        public revenueType type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        public int periodYear
        {
            get
            {
                return this.periodYearField;
            }
            set
            {
                this.periodYearField = value;
            }
        }

        /// <remarks/>
        public int periodQuarter
        {
            get
            {
                return this.periodQuarterField;
            }
            set
            {
                this.periodQuarterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodQuarterSpecified
        {
            get
            {
                return this.periodQuarterFieldSpecified;
            }
            set
            {
                this.periodQuarterFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime cancelDate
        {
            get
            {
                return this.cancelDateField;
            }
            set
            {
                this.cancelDateField = value;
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
        public System.DateTime publicationDateTime
        {
            get
            {
                return this.publicationDateTimeField;
            }
            set
            {
                this.publicationDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateTimeSpecified
        {
            get
            {
                return this.publicationDateTimeFieldSpecified;
            }
            set
            {
                this.publicationDateTimeFieldSpecified = value;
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
    }
}
