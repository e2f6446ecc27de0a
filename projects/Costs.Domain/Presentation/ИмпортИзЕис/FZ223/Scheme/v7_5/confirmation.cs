namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class confirmationBody {
        
        private string refguidField;
        
        private resultType resultField;
        
        private itemResultType[] itemResultsField;
        
        private violationType[] violationsField;
        
        private string refFileNameField;
        
        /// <remarks/>
        public string refguid {
            get {
                return this.refguidField;
            }
            set {
                this.refguidField = value;
            }
        }
        
        /// <remarks/>
        public resultType result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("itemResult", IsNullable=false)]
        public itemResultType[] itemResults {
            get {
                return this.itemResultsField;
            }
            set {
                this.itemResultsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("violation", IsNullable=false)]
        public violationType[] violations {
            get {
                return this.violationsField;
            }
            set {
                this.violationsField = value;
            }
        }
        
        /// <remarks/>
        public string refFileName {
            get {
                return this.refFileNameField;
            }
            set {
                this.refFileNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class itemResultType {
        
        private string refguidField;
        
        private string entityGuidField;
        
        private resultType resultField;
        
        private violationType[] violationsField;
        
        private string urlField;
        
        /// <remarks/>
        public string refguid {
            get {
                return this.refguidField;
            }
            set {
                this.refguidField = value;
            }
        }
        
        /// <remarks/>
        public string entityGuid {
            get {
                return this.entityGuidField;
            }
            set {
                this.entityGuidField = value;
            }
        }
        
        /// <remarks/>
        public resultType result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("violation", IsNullable=false)]
        public violationType[] violations {
            get {
                return this.violationsField;
            }
            set {
                this.violationsField = value;
            }
        }
        
        /// <remarks/>
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class violationType {
        
        private string codeField;
        
        private violationlevelType levelField;
        
        private string nameField;
        
        private string descriptionField;
        
        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public violationlevelType level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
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
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
}
