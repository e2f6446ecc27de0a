namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="itemType", Namespace="http://zakupki.gov.ru/223fz/webRequest/1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    public partial class itemType1 {
        
        private string guidField;
        
        private string regNumberField;
        
        private long versionField;

        private bool versionFieldSpecified;
        
        private System.DateTime publicationDateTimeField;

        private bool publicationDateTimeFieldSpecified;
        
        private itemTypeStatus statusField;

        private bool statusFieldSpecified;
        
        private itemTypePlanStatus planStatusField;

        private bool planStatusFieldSpecified;
        
        private itemTypePlacementPlanStatus placementPlanStatusField;

        private bool placementPlanStatusFieldSpecified;
        
        private itemTypeComplianceStatus complianceStatusField;

        private bool complianceStatusFieldSpecified;
        
        private itemTypeItemResult itemResultField;
        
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
        public string regNumber {
            get {
                return this.regNumberField;
            }
            set {
                this.regNumberField = value;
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
        public itemTypeStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public itemTypePlanStatus planStatus {
            get {
                return this.planStatusField;
            }
            set {
                this.planStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool planStatusSpecified {
            get {
                return this.planStatusFieldSpecified;
            }
            set {
                this.planStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public itemTypePlacementPlanStatus placementPlanStatus {
            get {
                return this.placementPlanStatusField;
            }
            set {
                this.placementPlanStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool placementPlanStatusSpecified {
            get {
                return this.placementPlanStatusFieldSpecified;
            }
            set {
                this.placementPlanStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public itemTypeComplianceStatus complianceStatus {
            get {
                return this.complianceStatusField;
            }
            set {
                this.complianceStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool complianceStatusSpecified {
            get {
                return this.complianceStatusFieldSpecified;
            }
            set {
                this.complianceStatusFieldSpecified = value;
            }
        }

        /// <remarks/>
        public itemTypeItemResult itemResult {
            get {
                return this.itemResultField;
            }
            set {
                this.itemResultField = value;
            }
        }
    }
}
