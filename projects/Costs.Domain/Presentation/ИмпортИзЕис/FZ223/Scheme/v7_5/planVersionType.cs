namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/webRequest/1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    public partial class planVersionType {
        
        private string guidField;
        
        private long versionField;

        private bool versionFieldSpecified;
        
        private System.DateTime publicationDateTimeField;

        private bool publicationDateTimeFieldSpecified;
        
        private string statusField;
        
        private string placementStatusField;
        
        private string complianceStatusField;
        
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
        public long version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified {
            get {
                return this.versionFieldSpecified;
            }
            set {
                this.versionFieldSpecified = value;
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
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public string placementStatus {
            get {
                return this.placementStatusField;
            }
            set {
                this.placementStatusField = value;
            }
        }
        
        /// <remarks/>
        public string complianceStatus {
            get {
                return this.complianceStatusField;
            }
            set {
                this.complianceStatusField = value;
            }
        }
    }
}
