namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseProtocolDataType : purchaseProtocolBaseDataType {
        
        private long typeField;
        
        private string typeNameField;
        
        private long targetPhaseCodeField;
        
        private bool targetPhaseCodeFieldSpecified;
        
        private System.DateTime procedureDateField;
        
        private bool procedureDateFieldSpecified;
        
        private string procedurePlaceField;
        
        private protocolLotApplications[] lotApplicationsListField;
        
        private System.DateTime protocolSignDateField;
        
        private bool protocolSignDateFieldSpecified;
        
        private long templateVersionField;
        
        private bool templateVersionFieldSpecified;
        
        private purchaseProtocolDataTypeLevel[] templateStructureField;
        
        private protocolTemplateHideBlocks templateBlocksField;
        
        private protocolExtendBlockFieldType[] extendFieldsField;
        
        public long type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string typeName {
            get {
                return this.typeNameField;
            }
            set {
                this.typeNameField = value;
            }
        }
        
        public long targetPhaseCode {
            get {
                return this.targetPhaseCodeField;
            }
            set {
                this.targetPhaseCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool targetPhaseCodeSpecified {
            get {
                return this.targetPhaseCodeFieldSpecified;
            }
            set {
                this.targetPhaseCodeFieldSpecified = value;
            }
        }
        
        public System.DateTime procedureDate {
            get {
                return this.procedureDateField;
            }
            set {
                this.procedureDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool procedureDateSpecified {
            get {
                return this.procedureDateFieldSpecified;
            }
            set {
                this.procedureDateFieldSpecified = value;
            }
        }
        
        public string procedurePlace {
            get {
                return this.procedurePlaceField;
            }
            set {
                this.procedurePlaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public protocolLotApplications[] lotApplicationsList {
            get {
                return this.lotApplicationsListField;
            }
            set {
                this.lotApplicationsListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime protocolSignDate {
            get {
                return this.protocolSignDateField;
            }
            set {
                this.protocolSignDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocolSignDateSpecified {
            get {
                return this.protocolSignDateFieldSpecified;
            }
            set {
                this.protocolSignDateFieldSpecified = value;
            }
        }
        
        public long templateVersion {
            get {
                return this.templateVersionField;
            }
            set {
                this.templateVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool templateVersionSpecified {
            get {
                return this.templateVersionFieldSpecified;
            }
            set {
                this.templateVersionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("level", IsNullable=false)]
        public purchaseProtocolDataTypeLevel[] templateStructure {
            get {
                return this.templateStructureField;
            }
            set {
                this.templateStructureField = value;
            }
        }
        
        public protocolTemplateHideBlocks templateBlocks {
            get {
                return this.templateBlocksField;
            }
            set {
                this.templateBlocksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("protocolExtendField", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public protocolExtendBlockFieldType[] extendFields {
            get {
                return this.extendFieldsField;
            }
            set {
                this.extendFieldsField = value;
            }
        }
    }
}
