namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="itemType", Namespace="http://zakupki.gov.ru/223fz/webRequest/1")]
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
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public string regNumber {
            get {
                return this.regNumberField;
            }
            set {
                this.regNumberField = value;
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
        
        public itemTypeStatus status {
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
        
        public itemTypePlanStatus planStatus {
            get {
                return this.planStatusField;
            }
            set {
                this.planStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool planStatusSpecified {
            get {
                return this.planStatusFieldSpecified;
            }
            set {
                this.planStatusFieldSpecified = value;
            }
        }
        
        public itemTypePlacementPlanStatus placementPlanStatus {
            get {
                return this.placementPlanStatusField;
            }
            set {
                this.placementPlanStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool placementPlanStatusSpecified {
            get {
                return this.placementPlanStatusFieldSpecified;
            }
            set {
                this.placementPlanStatusFieldSpecified = value;
            }
        }
        
        public itemTypeComplianceStatus complianceStatus {
            get {
                return this.complianceStatusField;
            }
            set {
                this.complianceStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool complianceStatusSpecified {
            get {
                return this.complianceStatusFieldSpecified;
            }
            set {
                this.complianceStatusFieldSpecified = value;
            }
        }
        
        public itemTypeItemResult itemResult {
            get {
                return this.itemResultField;
            }
            set {
                this.itemResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/webRequest/1")]
    public partial class planVersionsDataResponseBody {
        
        private string refguidField;
        
        private resultType resultField;
        
        private planVersionsDataType bodyField;
        
        private violationType[] violationsField;
        
        public string refguid {
            get {
                return this.refguidField;
            }
            set {
                this.refguidField = value;
            }
        }
        
        public resultType result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public planVersionsDataType body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("violation", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public violationType[] violations {
            get {
                return this.violationsField;
            }
            set {
                this.violationsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/webRequest/1")]
    public partial class planVersionsDataType {
        
        private planVersionsDataTypePlanResult planResultField;
        
        private bool planResultFieldSpecified;
        
        private planVersionType[] versionsField;
        
        public planVersionsDataTypePlanResult planResult {
            get {
                return this.planResultField;
            }
            set {
                this.planResultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool planResultSpecified {
            get {
                return this.planResultFieldSpecified;
            }
            set {
                this.planResultFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("version", IsNullable=false)]
        public planVersionType[] versions {
            get {
                return this.versionsField;
            }
            set {
                this.versionsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/webRequest/1")]
    public partial class planVersionType {
        
        private string guidField;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private string statusField;
        
        private string placementStatusField;
        
        private string complianceStatusField;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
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
        
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string placementStatus {
            get {
                return this.placementStatusField;
            }
            set {
                this.placementStatusField = value;
            }
        }
        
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
