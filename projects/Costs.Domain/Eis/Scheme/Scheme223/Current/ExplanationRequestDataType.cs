#pragma warning disable 1591

namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class explanationRequestDataType {
        
        private string guidField;
        
        private string requestTopicField;
        
        private string requestSubjectField;
        
        private explanationRequestStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private System.DateTime createDateField;
        
        private bool createDateFieldSpecified;
        
        private System.DateTime publishDateField;
        
        private bool publishDateFieldSpecified;
        
        private string urlEISField;
        
        private string urlETPField;
        
        private string urlVSRZField;
        
        private string urlKisRmisField;
        
        private documentListType attachmentsField;
        
        private string purchaseRegNumField;
        
        private string purchaseNameField;
        
        private string purchaseMethodNameField;
        
        private bool emergencyField;
        
        private customerInfoType placerField;
        
        private byte[] signatureAuthorizedBodyField;
        
        public explanationRequestDataType() {
            this.emergencyField = false;
        }
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public string requestTopic {
            get {
                return this.requestTopicField;
            }
            set {
                this.requestTopicField = value;
            }
        }
        
        public string requestSubject {
            get {
                return this.requestSubjectField;
            }
            set {
                this.requestSubjectField = value;
            }
        }
        
        public explanationRequestStatusType status {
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
        
        public System.DateTime createDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createDateSpecified {
            get {
                return this.createDateFieldSpecified;
            }
            set {
                this.createDateFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishDateSpecified {
            get {
                return this.publishDateFieldSpecified;
            }
            set {
                this.publishDateFieldSpecified = value;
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
        
        public string urlETP {
            get {
                return this.urlETPField;
            }
            set {
                this.urlETPField = value;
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
        
        public string urlKisRmis {
            get {
                return this.urlKisRmisField;
            }
            set {
                this.urlKisRmisField = value;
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
        
        public string purchaseName {
            get {
                return this.purchaseNameField;
            }
            set {
                this.purchaseNameField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool emergency {
            get {
                return this.emergencyField;
            }
            set {
                this.emergencyField = value;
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
