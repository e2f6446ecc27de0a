namespace Costs.Eis.Scheme.Fz44 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_unplannedCheckTransferType {
        
        private string noticeNumberField;
        
        private System.DateTime transferDateField;
        
        private bool transferDateFieldSpecified;
        
        private System.DateTime noticeDateField;
        
        private bool noticeDateFieldSpecified;
        
        private zfcs_organizationRef transferingKOInfoField;
        
        private zfcs_organizationRef receivingKOInfoField;
        
        private string noticeTextField;
        
        private string reasonTextField;
        
        private transferNoticeUnplannedCheckType transferTypeField;
        
        private bool transferTypeFieldSpecified;
        
        private attachmentType[] attachmentsInfoField;
        
        public string noticeNumber {
            get {
                return this.noticeNumberField;
            }
            set {
                this.noticeNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime transferDate {
            get {
                return this.transferDateField;
            }
            set {
                this.transferDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transferDateSpecified {
            get {
                return this.transferDateFieldSpecified;
            }
            set {
                this.transferDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime noticeDate {
            get {
                return this.noticeDateField;
            }
            set {
                this.noticeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noticeDateSpecified {
            get {
                return this.noticeDateFieldSpecified;
            }
            set {
                this.noticeDateFieldSpecified = value;
            }
        }
        
        public zfcs_organizationRef transferingKOInfo {
            get {
                return this.transferingKOInfoField;
            }
            set {
                this.transferingKOInfoField = value;
            }
        }
        
        public zfcs_organizationRef receivingKOInfo {
            get {
                return this.receivingKOInfoField;
            }
            set {
                this.receivingKOInfoField = value;
            }
        }
        
        public string noticeText {
            get {
                return this.noticeTextField;
            }
            set {
                this.noticeTextField = value;
            }
        }
        
        public string reasonText {
            get {
                return this.reasonTextField;
            }
            set {
                this.reasonTextField = value;
            }
        }
        
        public transferNoticeUnplannedCheckType transferType {
            get {
                return this.transferTypeField;
            }
            set {
                this.transferTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transferTypeSpecified {
            get {
                return this.transferTypeFieldSpecified;
            }
            set {
                this.transferTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachmentInfo", Namespace="http://zakupki.gov.ru/oos/common/1", IsNullable=false)]
        public attachmentType[] attachmentsInfo {
            get {
                return this.attachmentsInfoField;
            }
            set {
                this.attachmentsInfoField = value;
            }
        }
    }
}
