namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class explanationDataType {
        
        private string guidField;

        private string urlEISField;

        private string urlVSRZField;

        private string urlEPField;

        private string descriptionField;

        private string requestSubjectInfoField;

        private System.DateTime requestDateField;

        private explanationStatusType statusField;

        private bool statusFieldSpecified;

        private System.DateTime creationDateField;

        private System.DateTime modificationDateField;

        private bool modificationDateFieldSpecified;

        private System.DateTime decisionDateField;

        private System.DateTime publishDateField;

        private documentListType attachmentsField;

        private string purchaseRegNumField;

        private long purchaseMethodCodeField;

        private bool purchaseMethodCodeFieldSpecified;

        private string purchaseMethodNameField;

        private string purchaseNameField;

        private customerInfoType placerField;

        private bool emergencyField;

        private bool emergencyFieldSpecified;

        private System.DateTime emPlacementDateField;

        private bool emPlacementDateFieldSpecified;

        private string emExplanationUrlField;

        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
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

        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        public string requestSubjectInfo {
            get {
                return this.requestSubjectInfoField;
            }
            set {
                this.requestSubjectInfoField = value;
            }
        }

        public System.DateTime requestDate {
            get {
                return this.requestDateField;
            }
            set {
                this.requestDateField = value;
            }
        }

        public explanationStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }

        public System.DateTime creationDate {
            get {
                return this.creationDateField;
            }
            set {
                this.creationDateField = value;
            }
        }

        public System.DateTime modificationDate {
            get {
                return this.modificationDateField;
            }
            set {
                this.modificationDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modificationDateSpecified {
            get {
                return this.modificationDateFieldSpecified;
            }
            set {
                this.modificationDateFieldSpecified = value;
            }
        }

        public System.DateTime decisionDate {
            get {
                return this.decisionDateField;
            }
            set {
                this.decisionDateField = value;
            }
        }

        public System.DateTime publishDate {
            get {
                return this.publishDateField;
            }
            set {
                this.publishDateField = value;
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

        public string purchaseRegNum {
            get {
                return this.purchaseRegNumField;
            }
            set {
                this.purchaseRegNumField = value;
            }
        }

        public long purchaseMethodCode {
            get {
                return this.purchaseMethodCodeField;
            }
            set {
                this.purchaseMethodCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseMethodCodeSpecified {
            get {
                return this.purchaseMethodCodeFieldSpecified;
            }
            set {
                this.purchaseMethodCodeFieldSpecified = value;
            }
        }

        public string purchaseMethodName {
            get {
                return this.purchaseMethodNameField;
            }
            set {
                this.purchaseMethodNameField = value;
            }
        }

        public string purchaseName {
            get {
                return this.purchaseNameField;
            }
            set {
                this.purchaseNameField = value;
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

        public bool emergency {
            get {
                return this.emergencyField;
            }
            set {
                this.emergencyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emergencySpecified {
            get {
                return this.emergencyFieldSpecified;
            }
            set {
                this.emergencyFieldSpecified = value;
            }
        }

        public System.DateTime emPlacementDate {
            get {
                return this.emPlacementDateField;
            }
            set {
                this.emPlacementDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emPlacementDateSpecified {
            get {
                return this.emPlacementDateFieldSpecified;
            }
            set {
                this.emPlacementDateFieldSpecified = value;
            }
        }

        public string emExplanationUrl {
            get {
                return this.emExplanationUrlField;
            }
            set {
                this.emExplanationUrlField = value;
            }
        }
    }
}
