namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public partial class guaranteeRequestedSumInfoItemType {
        
        private decimal sumField;
        
        private currencyType currencyField;
        
        private string docNameField;
        
        private string docNumberField;
        
        private System.DateTime docDateField;
        
        private string attachmentGuidField;
        
        public decimal sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
        
        public currencyType currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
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
        
        public string attachmentGuid {
            get {
                return this.attachmentGuidField;
            }
            set {
                this.attachmentGuidField = value;
            }
        }
    }
}
