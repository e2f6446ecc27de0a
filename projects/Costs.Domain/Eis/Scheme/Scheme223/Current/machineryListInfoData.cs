namespace Costs.Eis.Scheme.Scheme223.Current
{
    using System;
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/machineryListInfo/1")]
    public partial class machineryListInfoData {
        
        private string headerGuidField;
        
        private System.DateTime publicationDateField;
        
        private bool publicationDateFieldSpecified;
        
        private customerInfo2Type customerField;
        
        private string changeReasonField;
        
        private machineryListInfoItems[] machineryListInfoItemsField;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private documentListType attachmentsField;

        public string headerGuid {
            get {
                return this.headerGuidField;
            }
            set {
                this.headerGuidField = value;
            }
        }
        
        public System.DateTime publicationDate {
            get {
                return this.publicationDateField;
            }
            set {
                this.publicationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateSpecified {
            get {
                return this.publicationDateFieldSpecified;
            }
            set {
                this.publicationDateFieldSpecified = value;
            }
        }
        
        public customerInfo2Type customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        public string changeReason {
            get {
                return this.changeReasonField;
            }
            set {
                this.changeReasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("machineryListInfoItems")]
        public machineryListInfoItems[] machineryListInfoItems {
            get {
                return this.machineryListInfoItemsField;
            }
            set {
                this.machineryListInfoItemsField = value;
            }
        }
        
        public long version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified {
            get {
                return this.versionFieldSpecified;
            }
            set {
                this.versionFieldSpecified = value;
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
