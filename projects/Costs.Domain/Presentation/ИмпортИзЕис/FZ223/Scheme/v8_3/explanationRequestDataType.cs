namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class explanationRequestDataType
    {
        private string guidField;

        private DateTime emPlacementDateField;

        private bool emPlacementDateFieldSpecified;

        private string emRequestUrlField;

        private string requestTopicField;

        private string requestSubjectField;

        private explanationRequestStatusType statusField;

        private bool statusFieldSpecified;

        private DateTime createDateField;

        private bool createDateFieldSpecified;

        private DateTime publishDateField;

        private bool publishDateFieldSpecified;

        private string urlEISField;

        private string urlVSRZField;

        private documentListType attachmentsField;

        private string purchaseRegNumField;

        private string purchaseNameField;

        private string purchaseMethodNameField;

        private bool emergencyField;

        private customerInfoType placerField;

        public explanationRequestDataType()
        {
            this.emergencyField = false;
        }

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
        public DateTime emPlacementDate
        {
            get
            {
                return this.emPlacementDateField;
            }
            set
            {
                this.emPlacementDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emPlacementDateSpecified
        {
            get
            {
                return this.emPlacementDateFieldSpecified;
            }
            set
            {
                this.emPlacementDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string emRequestUrl
        {
            get
            {
                return this.emRequestUrlField;
            }
            set
            {
                this.emRequestUrlField = value;
            }
        }

        /// <remarks/>
        public string requestTopic
        {
            get
            {
                return this.requestTopicField;
            }
            set
            {
                this.requestTopicField = value;
            }
        }

        /// <remarks/>
        public string requestSubject
        {
            get
            {
                return this.requestSubjectField;
            }
            set
            {
                this.requestSubjectField = value;
            }
        }

        /// <remarks/>
        public explanationRequestStatusType status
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
        public DateTime createDate
        {
            get
            {
                return this.createDateField;
            }
            set
            {
                this.createDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createDateSpecified
        {
            get
            {
                return this.createDateFieldSpecified;
            }
            set
            {
                this.createDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public DateTime publishDate
        {
            get
            {
                return this.publishDateField;
            }
            set
            {
                this.publishDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishDateSpecified
        {
            get
            {
                return this.publishDateFieldSpecified;
            }
            set
            {
                this.publishDateFieldSpecified = value;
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
        public string purchaseRegNum
        {
            get
            {
                return this.purchaseRegNumField;
            }
            set
            {
                this.purchaseRegNumField = value;
            }
        }

        /// <remarks/>
        public string purchaseName
        {
            get
            {
                return this.purchaseNameField;
            }
            set
            {
                this.purchaseNameField = value;
            }
        }

        /// <remarks/>
        public string purchaseMethodName
        {
            get
            {
                return this.purchaseMethodNameField;
            }
            set
            {
                this.purchaseMethodNameField = value;
            }
        }

        /// <remarks/>
        [DefaultValueAttribute(false)]
        public bool emergency
        {
            get
            {
                return this.emergencyField;
            }
            set
            {
                this.emergencyField = value;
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
    }
}
