namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/integration/1")]
    public class fileInfo {
        
        private string guidField;
        
        private string fileNameField;
        
        private byte[] contentField;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public string fileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/integration/1")]
    public class fileUploadResponseBody {
        
        private string refguidField;
        
        private resultType resultField;
        
        private violationType[] violationsField;
        
        private string refPacketNameField;
        
        private fileInfoUploadResult[] dataField;
        
        public string refguid {
            get {
                return this.refguidField;
            }
            set {
                this.refguidField = value;
            }
        }
        
        public resultType result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("violation", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public violationType[] violations {
            get {
                return this.violationsField;
            }
            set {
                this.violationsField = value;
            }
        }
        
        public string refPacketName {
            get {
                return this.refPacketNameField;
            }
            set {
                this.refPacketNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("fileInfo", IsNullable=false)]
        public fileInfoUploadResult[] data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public class violationType {
        
        private string codeField;
        
        private violationlevelType levelField;
        
        private string nameField;
        
        private string descriptionField;
        
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public violationlevelType level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
}
