using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Scheme223.Current {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class nonPlacementLegalBasisDoc {
        
        private string docNumberField;
        
        private System.DateTime docDateField;
        
        private string docNameField;
        
        private nonPlacementBasis nonPlacementBasisField;
        
        private bool nonPlacementBasisFieldSpecified;
        
        public string docNumber {
            get {
                return this.docNumberField;
            }
            set {
                this.docNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime docDate {
            get {
                return this.docDateField;
            }
            set {
                this.docDateField = value;
            }
        }
        
        public string docName {
            get {
                return this.docNameField;
            }
            set {
                this.docNameField = value;
            }
        }
        
        public nonPlacementBasis nonPlacementBasis {
            get {
                return this.nonPlacementBasisField;
            }
            set {
                this.nonPlacementBasisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nonPlacementBasisSpecified {
            get {
                return this.nonPlacementBasisFieldSpecified;
            }
            set {
                this.nonPlacementBasisFieldSpecified = value;
            }
        }
    }
}
