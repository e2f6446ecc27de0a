namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/URTypes/1")]
    public partial class parContractProcedureUnilateralRefusalTypeCommonInfo {
        
        private string regNumberField;
        
        private participantURType participantInfoField;
        
        private nsiURDocTypesRef docTypeField;
        
        private string noticeNumField;
        
        private System.DateTime estimatedEffectiveDateField;
        
        private string terminationReasonField;
        
        private string addInfoField;
        
        private System.DateTime signDTField;
        
        private bool signDTFieldSpecified;
        
        private System.DateTime docPublishDateField;
        
        private bool docPublishDateFieldSpecified;
        
        public string regNumber {
            get {
                return this.regNumberField;
            }
            set {
                this.regNumberField = value;
            }
        }
        
        public participantURType participantInfo {
            get {
                return this.participantInfoField;
            }
            set {
                this.participantInfoField = value;
            }
        }
        
        public nsiURDocTypesRef docType {
            get {
                return this.docTypeField;
            }
            set {
                this.docTypeField = value;
            }
        }
        
        public string noticeNum {
            get {
                return this.noticeNumField;
            }
            set {
                this.noticeNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime estimatedEffectiveDate {
            get {
                return this.estimatedEffectiveDateField;
            }
            set {
                this.estimatedEffectiveDateField = value;
            }
        }
        
        public string terminationReason {
            get {
                return this.terminationReasonField;
            }
            set {
                this.terminationReasonField = value;
            }
        }
        
        public string addInfo {
            get {
                return this.addInfoField;
            }
            set {
                this.addInfoField = value;
            }
        }
        
        public System.DateTime signDT {
            get {
                return this.signDTField;
            }
            set {
                this.signDTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signDTSpecified {
            get {
                return this.signDTFieldSpecified;
            }
            set {
                this.signDTFieldSpecified = value;
            }
        }
        
        public System.DateTime docPublishDate {
            get {
                return this.docPublishDateField;
            }
            set {
                this.docPublishDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool docPublishDateSpecified {
            get {
                return this.docPublishDateFieldSpecified;
            }
            set {
                this.docPublishDateFieldSpecified = value;
            }
        }
    }
}
