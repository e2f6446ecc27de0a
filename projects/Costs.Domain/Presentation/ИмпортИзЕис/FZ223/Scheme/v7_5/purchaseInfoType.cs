namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5
{

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseInfo2Type))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseInfoDataType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public class purchaseInfoType {
        
        private string guidField;
        
        private string purchaseNoticeNumberField;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private string nameField;
        
        private object[] itemsField;
        
        private bool emergencyField;
        
        private bool emergencyFieldSpecified;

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
        public string purchaseNoticeNumber {
            get {
                return this.purchaseNoticeNumberField;
            }
            set {
                this.purchaseNoticeNumberField = value;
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
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("purchaseCodeName", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseMethod", typeof(purchaseMethodClassType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseMethodCode", typeof(long))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        public bool emergency {
            get {
                return this.emergencyField;
            }
            set {
                this.emergencyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emergencySpecified {
            get {
                return this.emergencyFieldSpecified;
            }
            set {
                this.emergencyFieldSpecified = value;
            }
        }
    }
}
