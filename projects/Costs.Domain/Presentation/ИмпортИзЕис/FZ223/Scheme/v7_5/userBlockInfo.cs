namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/userBlockInfo/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://zakupki.gov.ru/223fz/userBlockInfo/1", IsNullable=false)]
    public partial class userBlockInfo {
        
        private userType userField;
        
        private string blockReasonField;
        
        private string unblockReasonField;
        
        private userBlockInfoBlockPeriod blockPeriodField;
        
        /// <remarks/>
        public userType user {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }

        /// <remarks/>
        public string blockReason {
            get {
                return this.blockReasonField;
            }
            set {
                this.blockReasonField = value;
            }
        }
        
        /// <remarks/>
        public string unblockReason {
            get {
                return this.unblockReasonField;
            }
            set {
                this.unblockReasonField = value;
            }
        }
        
        /// <remarks/>
        public userBlockInfoBlockPeriod blockPeriod {
            get {
                return this.blockPeriodField;
            }
            set {
                this.blockPeriodField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/userBlockInfo/1")]
    public partial class userBlockInfoBlockPeriod {

        private System.DateTime blockDateField;
        
        private System.DateTime unblockDateField;

        private bool unblockDateFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime blockDate {
            get {
                return this.blockDateField;
            }
            set {
                this.blockDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime unblockDate {
            get {
                return this.unblockDateField;
            }
            set {
                this.unblockDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unblockDateSpecified {
            get {
                return this.unblockDateFieldSpecified;
            }
            set {
                this.unblockDateFieldSpecified = value;
            }
        }
    }
}
