namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3
{
    using System.Xml.Serialization;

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

        private string urlEPField;

        private purchaseInfoType purchaseInfoField;

        private protocolCancellationDataTypeProtocolInfo protocolInfoField;

        private System.DateTime cancellationDateField;

        private string cancellationReasonField;

        private documentListType attachmentsField;

        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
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

        public System.DateTime publicationDateTime {
            get {
                return this.publicationDateTimeField;
            }
            set {
                this.publicationDateTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateTimeSpecified {
            get {
                return this.publicationDateTimeFieldSpecified;
            }
            set {
                this.publicationDateTimeFieldSpecified = value;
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

        public string urlEIS {
            get {
                return this.urlEISField;
            }
            set {
                this.urlEISField = value;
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

        public string urlEP {
            get {
                return this.urlEPField;
            }
            set {
                this.urlEPField = value;
            }
        }

        public purchaseInfoType purchaseInfo {
            get {
                return this.purchaseInfoField;
            }
            set {
                this.purchaseInfoField = value;
            }
        }

        public protocolCancellationDataTypeProtocolInfo protocolInfo {
            get {
                return this.protocolInfoField;
            }
            set {
                this.protocolInfoField = value;
            }
        }

        public System.DateTime cancellationDate {
            get {
                return this.cancellationDateField;
            }
            set {
                this.cancellationDateField = value;
            }
        }

        public string cancellationReason {
            get {
                return this.cancellationReasonField;
            }
            set {
                this.cancellationReasonField = value;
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
    }
}
