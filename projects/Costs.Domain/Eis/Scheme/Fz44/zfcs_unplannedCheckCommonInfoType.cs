namespace Costs.Eis.Scheme.Fz44 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_unplannedCheckCommonInfoType {
        
        private string checkNumberField;
        
        private string regNumberField;
        
        private string docNumberField;
        
        private int versionNumberField;
        
        private bool versionNumberFieldSpecified;
        
        private System.DateTime createDateField;
        
        private System.DateTime publishDateField;
        
        private bool publishDateFieldSpecified;
        
        private zfcs_noticeDetailsType noticeField;
        
        private zfcs_orderDetailsType orderField;
        
        private zfcs_complaintModificationType modificationField;
        
        private zfcs_unplannedCheckCommonInfoPrintFormType printFormInfoField;
        
        public string checkNumber {
            get {
                return this.checkNumberField;
            }
            set {
                this.checkNumberField = value;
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
        
        public string docNumber {
            get {
                return this.docNumberField;
            }
            set {
                this.docNumberField = value;
            }
        }
        
        public int versionNumber {
            get {
                return this.versionNumberField;
            }
            set {
                this.versionNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionNumberSpecified {
            get {
                return this.versionNumberFieldSpecified;
            }
            set {
                this.versionNumberFieldSpecified = value;
            }
        }
        
        public System.DateTime createDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        public System.DateTime publishDate {
            get {
                return this.publishDateField;
            }
            set {
                this.publishDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishDateSpecified {
            get {
                return this.publishDateFieldSpecified;
            }
            set {
                this.publishDateFieldSpecified = value;
            }
        }
        
        public zfcs_noticeDetailsType notice {
            get {
                return this.noticeField;
            }
            set {
                this.noticeField = value;
            }
        }
        
        public zfcs_orderDetailsType order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        public zfcs_complaintModificationType modification {
            get {
                return this.modificationField;
            }
            set {
                this.modificationField = value;
            }
        }
        
        public zfcs_unplannedCheckCommonInfoPrintFormType printFormInfo {
            get {
                return this.printFormInfoField;
            }
            set {
                this.printFormInfoField = value;
            }
        }
    }
}
