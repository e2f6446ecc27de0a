namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/customerRegistry/1")]
    public partial class customerRegistryDataTypeClassification {
        
        private customerRegistryDataTypeClassificationOkved[] okvedField;
        
        private customerRegistryDataTypeClassificationOkved2[] okved2Field;
        
        private fz223type[] fz223typesField;
        
        private string okpoField;
        
        private string okpoNameField;
        
        private string okatoField;
        
        private string okatoNameField;
        
        private string oktmoField;
        
        private string oktmoNameField;
        
        private string okfsField;
        
        private string okfsNameField;
        
        private string okopfField;
        
        private string okopfNameField;
        
        private string rfSubjectCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute("okved")]
        public customerRegistryDataTypeClassificationOkved[] okved {
            get {
                return this.okvedField;
            }
            set {
                this.okvedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("okved2")]
        public customerRegistryDataTypeClassificationOkved2[] okved2 {
            get {
                return this.okved2Field;
            }
            set {
                this.okved2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("fz223types")]
        public fz223type[] fz223types {
            get {
                return this.fz223typesField;
            }
            set {
                this.fz223typesField = value;
            }
        }
        
        public string okpo {
            get {
                return this.okpoField;
            }
            set {
                this.okpoField = value;
            }
        }
        
        public string okpoName {
            get {
                return this.okpoNameField;
            }
            set {
                this.okpoNameField = value;
            }
        }
        
        public string okato {
            get {
                return this.okatoField;
            }
            set {
                this.okatoField = value;
            }
        }
        
        public string okatoName {
            get {
                return this.okatoNameField;
            }
            set {
                this.okatoNameField = value;
            }
        }
        
        public string oktmo {
            get {
                return this.oktmoField;
            }
            set {
                this.oktmoField = value;
            }
        }
        
        public string oktmoName {
            get {
                return this.oktmoNameField;
            }
            set {
                this.oktmoNameField = value;
            }
        }
        
        public string okfs {
            get {
                return this.okfsField;
            }
            set {
                this.okfsField = value;
            }
        }
        
        public string okfsName {
            get {
                return this.okfsNameField;
            }
            set {
                this.okfsNameField = value;
            }
        }
        
        public string okopf {
            get {
                return this.okopfField;
            }
            set {
                this.okopfField = value;
            }
        }
        
        public string okopfName {
            get {
                return this.okopfNameField;
            }
            set {
                this.okopfNameField = value;
            }
        }
        
        public string rfSubjectCode {
            get {
                return this.rfSubjectCodeField;
            }
            set {
                this.rfSubjectCodeField = value;
            }
        }
    }
}
