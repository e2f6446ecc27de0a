namespace Costs.Eis.Scheme.Fz44 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_controlRegistersProlongationInfoType {
        
        private int prolongationNumField;
        
        private bool prolongationNumFieldSpecified;
        
        private System.DateTime termField;
        
        private int daysNumField;
        
        private string orderNumField;
        
        private System.DateTime orderDateField;
        
        private bool orderDateFieldSpecified;
        
        private string orderTextField;
        
        private zfcs_attachmentType attachmentField;
        
        public int prolongationNum {
            get {
                return this.prolongationNumField;
            }
            set {
                this.prolongationNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prolongationNumSpecified {
            get {
                return this.prolongationNumFieldSpecified;
            }
            set {
                this.prolongationNumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime term {
            get {
                return this.termField;
            }
            set {
                this.termField = value;
            }
        }
        
        public int daysNum {
            get {
                return this.daysNumField;
            }
            set {
                this.daysNumField = value;
            }
        }
        
        public string orderNum {
            get {
                return this.orderNumField;
            }
            set {
                this.orderNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime orderDate {
            get {
                return this.orderDateField;
            }
            set {
                this.orderDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool orderDateSpecified {
            get {
                return this.orderDateFieldSpecified;
            }
            set {
                this.orderDateFieldSpecified = value;
            }
        }
        
        public string orderText {
            get {
                return this.orderTextField;
            }
            set {
                this.orderTextField = value;
            }
        }
        
        public zfcs_attachmentType attachment {
            get {
                return this.attachmentField;
            }
            set {
                this.attachmentField = value;
            }
        }
    }
}
