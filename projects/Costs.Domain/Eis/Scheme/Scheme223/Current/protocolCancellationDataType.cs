#pragma warning disable 1591

namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class protocolCancellationDataType {
        
        private string guidField;

        private System.DateTime createDateTimeField;

        private System.DateTime publicationDateTimeField;

        private bool publicationDateTimeFieldSpecified;

        private customerInfoType customerField;

        private customerInfoType placerField;

        private string urlEISField;

        private string urlVSRZField;

        private string urlKisRmisField;

        private string urlEPField;

        private purchaseInfoType purchaseInfoField;

        private protocolCancellationDataTypeProtocolInfo protocolInfoField;

        private System.DateTime cancellationDateField;

        private string cancellationReasonField;

        private documentListType attachmentsField;

        private byte[] signatureAuthorizedBodyField;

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
        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }

        /// <remarks/>
        public System.DateTime publicationDateTime {
            get {
                return this.publicationDateTimeField;
            }
            set {
                this.publicationDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateTimeSpecified {
            get {
                return this.publicationDateTimeFieldSpecified;
            }
            set {
                this.publicationDateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public customerInfoType customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }

        /// <remarks/>
        public customerInfoType placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
            }
        }

        /// <remarks/>
        public string urlEIS {
            get {
                return this.urlEISField;
            }
            set {
                this.urlEISField = value;
            }
        }

        /// <remarks/>
        public string urlVSRZ {
            get {
                return this.urlVSRZField;
            }
            set {
                this.urlVSRZField = value;
            }
        }

        /// <remarks/>
        public string urlKisRmis {
            get {
                return this.urlKisRmisField;
            }
            set {
                this.urlKisRmisField = value;
            }
        }

        /// <remarks/>
        public string urlEP {
            get {
                return this.urlEPField;
            }
            set {
                this.urlEPField = value;
            }
        }

        /// <remarks/>
        public purchaseInfoType purchaseInfo {
            get {
                return this.purchaseInfoField;
            }
            set {
                this.purchaseInfoField = value;
            }
        }

        /// <remarks/>
        public protocolCancellationDataTypeProtocolInfo protocolInfo {
            get {
                return this.protocolInfoField;
            }
            set {
                this.protocolInfoField = value;
            }
        }

        /// <remarks/>
        public System.DateTime cancellationDate {
            get {
                return this.cancellationDateField;
            }
            set {
                this.cancellationDateField = value;
            }
        }

        /// <remarks/>
        public string cancellationReason {
            get {
                return this.cancellationReasonField;
            }
            set {
                this.cancellationReasonField = value;
            }
        }

        /// <remarks/>
        public documentListType attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }

        /// <remarks/>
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

#pragma warning restore 1591
