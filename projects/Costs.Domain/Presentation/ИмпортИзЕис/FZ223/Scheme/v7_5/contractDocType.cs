namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    using System;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public class contractDocType {
        
        private string confirmingDocCodeField;
        
        private string confirmingDocCodeTitleField;
        
        private string docNumField;

        private System.DateTime docDateField;
        
        private string protocolInfoGuidField;
        
        private string protocolNameField;

        private string additionalInfoField;

        public string confirmingDocCode {
            get {
                return this.confirmingDocCodeField;
            }
            set {
                this.confirmingDocCodeField = value;
            }
        }
        
        public string confirmingDocCodeTitle {
            get {
                return this.confirmingDocCodeTitleField;
            }
            set {
                this.confirmingDocCodeTitleField = value;
            }
        }
        
        public string protocolInfoGuid {
            get {
                return this.protocolInfoGuidField;
            }
            set {
                this.protocolInfoGuidField = value;
            }
        }
        
        public string protocolName {
            get {
                return this.protocolNameField;
            }
            set {
                this.protocolNameField = value;
            }
        }

        public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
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
        
        public string docNum {
            get {
                return this.docNumField;
            }
            set {
                this.docNumField = value;
            }
        }
    }
}
