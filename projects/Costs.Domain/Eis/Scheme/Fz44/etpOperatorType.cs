namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
    public partial class etpOperatorType {
        
        private string codeETPField;
        
        private string nameETPField;
        
        private string codeETPOperatorField;
        
        private string fullNameETPOperatorField;
        
        private string innETPOperatorField;
        
        private string kppETPOperatorField;
        
        private string ogrnETPOperatorField;
        
        private string addressETPOperatorField;
        
        public string codeETP {
            get {
                return this.codeETPField;
            }
            set {
                this.codeETPField = value;
            }
        }
        
        public string nameETP {
            get {
                return this.nameETPField;
            }
            set {
                this.nameETPField = value;
            }
        }
        
        public string codeETPOperator {
            get {
                return this.codeETPOperatorField;
            }
            set {
                this.codeETPOperatorField = value;
            }
        }
        
        public string fullNameETPOperator {
            get {
                return this.fullNameETPOperatorField;
            }
            set {
                this.fullNameETPOperatorField = value;
            }
        }
        
        public string innETPOperator {
            get {
                return this.innETPOperatorField;
            }
            set {
                this.innETPOperatorField = value;
            }
        }
        
        public string kppETPOperator {
            get {
                return this.kppETPOperatorField;
            }
            set {
                this.kppETPOperatorField = value;
            }
        }
        
        public string ogrnETPOperator {
            get {
                return this.ogrnETPOperatorField;
            }
            set {
                this.ogrnETPOperatorField = value;
            }
        }
        
        public string addressETPOperator {
            get {
                return this.addressETPOperatorField;
            }
            set {
                this.addressETPOperatorField = value;
            }
        }
    }
}
