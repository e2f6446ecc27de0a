namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public class nsiPurchaseMethodDataType {
        
        private string guidField;
        
        private System.DateTime createDateTimeField;
        
        private System.DateTime changeDateTimeField;
        
        private bool changeDateTimeFieldSpecified;
        
        private System.DateTime startDateActiveField;
        
        private bool startDateActiveFieldSpecified;
        
        private System.DateTime endDateActiveField;
        
        private bool endDateActiveFieldSpecified;
        
        private businessStatusType businessStatusField;
        
        private long codeField;
        
        private string nameField;
        
        private long parentCodeField;
        
        private int orderNumberField;
        
        private bool isElectronicField;
        
        private customerMainInfoType creatorField;
        
        private bool extendedField;
        
        private noticeTemplateType[] templatesField;
        
        private object itemField;

        /// <remarks/>
        public nsiPurchaseMethodDataType() {
            this.isElectronicField = false;
        }

        /// <remarks/>
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime changeDateTime {
            get {
                return this.changeDateTimeField;
            }
            set {
                this.changeDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changeDateTimeSpecified {
            get {
                return this.changeDateTimeFieldSpecified;
            }
            set {
                this.changeDateTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(DataType="date")]
        public System.DateTime startDateActive {
            get {
                return this.startDateActiveField;
            }
            set {
                this.startDateActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateActiveSpecified {
            get {
                return this.startDateActiveFieldSpecified;
            }
            set {
                this.startDateActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(DataType="date")]
        public System.DateTime endDateActive {
            get {
                return this.endDateActiveField;
            }
            set {
                this.endDateActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endDateActiveSpecified {
            get {
                return this.endDateActiveFieldSpecified;
            }
            set {
                this.endDateActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public businessStatusType businessStatus {
            get {
                return this.businessStatusField;
            }
            set {
                this.businessStatusField = value;
            }
        }
        
        /// <remarks/>
        public long code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public long parentCode {
            get {
                return this.parentCodeField;
            }
            set {
                this.parentCodeField = value;
            }
        }
        
        /// <remarks/>
        public int orderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool isElectronic {
            get {
                return this.isElectronicField;
            }
            set {
                this.isElectronicField = value;
            }
        }
        
        /// <remarks/>
        public customerMainInfoType creator {
            get {
                return this.creatorField;
            }
            set {
                this.creatorField = value;
            }
        }
        
        /// <remarks/>
        public bool extended {
            get {
                return this.extendedField;
            }
            set {
                this.extendedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItem("template", IsNullable=false)]
        public noticeTemplateType[] templates {
            get {
                return this.templatesField;
            }
            set {
                this.templatesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("phases", typeof(purchasePhaseListType))]
        [System.Xml.Serialization.XmlElement("protocols", typeof(protocolListType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    [System.Xml.Serialization.XmlInclude(typeof(noticeTemplateType))]
    [System.Xml.Serialization.XmlInclude(typeof(orderClauseTemplateType))]
    [System.Xml.Serialization.XmlInclude(typeof(protocolTemplateType))]
    public abstract class baseTemplateType {
        
        private long idField;
        
        private long parentField;
        
        private templateStatusType statusField;
        
        private long versionField;

        /// <remarks/>
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public long parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
            }
        }
        
        /// <remarks/>
        public templateStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public long version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public class noticeTemplateType : baseTemplateType {
        
        private templateExtendPurchaseTypes copyOfTypeField;
        
        private string hiddenFieldsField;
        
        private noticeTemplateFieldType[] fieldsField;

        /// <remarks/>
        public templateExtendPurchaseTypes copyOfType {
            get {
                return this.copyOfTypeField;
            }
            set {
                this.copyOfTypeField = value;
            }
        }
        
        /// <remarks/>
        public string hiddenFields {
            get {
                return this.hiddenFieldsField;
            }
            set {
                this.hiddenFieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItem("field", IsNullable=false)]
        public noticeTemplateFieldType[] fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    [System.Xml.Serialization.XmlInclude(typeof(noticeTemplateFieldType))]
    [System.Xml.Serialization.XmlInclude(typeof(protocolTemplateFieldType))]
    [System.Xml.Serialization.XmlInclude(typeof(orderClauseTemplateFieldType))]
    public abstract class baseTemplateFieldType {
        
        private long idField;
        
        private string nameField;
        
        private extendFieldType typeField;
        
        private string lengthField;
        
        private bool mandatoryField;
        
        private templateFieldPositionType positionField;
        
        private string typeInfoField;
        
        private string integrCodeField;
        
        private int indexNumberField;
        
        private string codeField;
        
        private templateTableType tableTypeField;

        /// <remarks/>
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public extendFieldType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        /// <remarks/>
        public bool mandatory {
            get {
                return this.mandatoryField;
            }
            set {
                this.mandatoryField = value;
            }
        }
        
        /// <remarks/>
        public templateFieldPositionType position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        /// <remarks/>
        public string typeInfo {
            get {
                return this.typeInfoField;
            }
            set {
                this.typeInfoField = value;
            }
        }
        
        /// <remarks/>
        public string integrCode {
            get {
                return this.integrCodeField;
            }
            set {
                this.integrCodeField = value;
            }
        }
        
        /// <remarks/>
        public int indexNumber {
            get {
                return this.indexNumberField;
            }
            set {
                this.indexNumberField = value;
            }
        }
        
        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public templateTableType tableType {
            get {
                return this.tableTypeField;
            }
            set {
                this.tableTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public class templateFieldPositionType {
        
        private long tabOrdinalField;
        
        private string tabNameField;
        
        private long sectionOrdinalField;
        
        private string sectionNameField;

        /// <remarks/>
        public long tabOrdinal {
            get {
                return this.tabOrdinalField;
            }
            set {
                this.tabOrdinalField = value;
            }
        }
        
        /// <remarks/>
        public string tabName {
            get {
                return this.tabNameField;
            }
            set {
                this.tabNameField = value;
            }
        }
        
        /// <remarks/>
        public long sectionOrdinal {
            get {
                return this.sectionOrdinalField;
            }
            set {
                this.sectionOrdinalField = value;
            }
        }
        
        /// <remarks/>
        public string sectionName {
            get {
                return this.sectionNameField;
            }
            set {
                this.sectionNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public class templateTableColumnType {
        
        private int colIndexField;
        
        private string colNameField;
        
        private extendFieldType colTypeField;
        
        private decimal colLengthField;
        
        private bool colLengthFieldSpecified;
        
        private bool colMandatoryField;
        
        private string integrCodeField;
        
        private string typeInfoField;

        /// <remarks/>
        public int colIndex {
            get {
                return this.colIndexField;
            }
            set {
                this.colIndexField = value;
            }
        }
        
        /// <remarks/>
        public string colName {
            get {
                return this.colNameField;
            }
            set {
                this.colNameField = value;
            }
        }
        
        /// <remarks/>
        public extendFieldType colType {
            get {
                return this.colTypeField;
            }
            set {
                this.colTypeField = value;
            }
        }
        
        /// <remarks/>
        public decimal colLength {
            get {
                return this.colLengthField;
            }
            set {
                this.colLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool colLengthSpecified {
            get {
                return this.colLengthFieldSpecified;
            }
            set {
                this.colLengthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool colMandatory {
            get {
                return this.colMandatoryField;
            }
            set {
                this.colMandatoryField = value;
            }
        }
        
        /// <remarks/>
        public string integrCode {
            get {
                return this.integrCodeField;
            }
            set {
                this.integrCodeField = value;
            }
        }
        
        /// <remarks/>
        public string typeInfo {
            get {
                return this.typeInfoField;
            }
            set {
                this.typeInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public class protocolTemplateHideBlocks {
        
        private bool hideCommDecisionField;
        
        private bool hideCommDecisionAccessField;
        
        private bool hideCommDecisionResultField;
        
        private bool hideProcedureField;
        
        private bool hideCancellationField;

        /// <remarks/>
        public bool hideCommDecision {
            get {
                return this.hideCommDecisionField;
            }
            set {
                this.hideCommDecisionField = value;
            }
        }
        
        /// <remarks/>
        public bool hideCommDecisionAccess {
            get {
                return this.hideCommDecisionAccessField;
            }
            set {
                this.hideCommDecisionAccessField = value;
            }
        }
        
        /// <remarks/>
        public bool hideCommDecisionResult {
            get {
                return this.hideCommDecisionResultField;
            }
            set {
                this.hideCommDecisionResultField = value;
            }
        }
        
        /// <remarks/>
        public bool hideProcedure {
            get {
                return this.hideProcedureField;
            }
            set {
                this.hideProcedureField = value;
            }
        }
        
        /// <remarks/>
        public bool hideCancellation {
            get {
                return this.hideCancellationField;
            }
            set {
                this.hideCancellationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public class purchasePhase {
        
        private int orderNumberField;
        
        private long codeField;
        
        private string nameField;
        
        private bool editEnabledField;
        
        private protocolListType protocolsField;
        
        private phaseTransition[] phaseTransitionsField;

        /// <remarks/>
        public int orderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        /// <remarks/>
        public long code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public bool editEnabled {
            get {
                return this.editEnabledField;
            }
            set {
                this.editEnabledField = value;
            }
        }
        
        /// <remarks/>
        public protocolListType protocols {
            get {
                return this.protocolsField;
            }
            set {
                this.protocolsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItem("transition", IsNullable=false)]
        public phaseTransition[] phaseTransitions {
            get {
                return this.phaseTransitionsField;
            }
            set {
                this.phaseTransitionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public class nsiProtocolTypeDataType {
        
        private string guidField;
        
        private System.DateTime createDateTimeField;
        
        private System.DateTime changeDateTimeField;
        
        private bool changeDateTimeFieldSpecified;
        
        private System.DateTime startDateActiveField;
        
        private bool startDateActiveFieldSpecified;
        
        private System.DateTime endDateActiveField;
        
        private bool endDateActiveFieldSpecified;
        
        private businessStatusType businessStatusField;
        
        private long codeField;
        
        private string nameField;
        
        private int orderNumberField;
        
        private long[] purchaseMethodField;
        
        private bool extendedField;
        
        private protocolTemplateType[] templatesField;

        /// <remarks/>
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime changeDateTime {
            get {
                return this.changeDateTimeField;
            }
            set {
                this.changeDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changeDateTimeSpecified {
            get {
                return this.changeDateTimeFieldSpecified;
            }
            set {
                this.changeDateTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(DataType="date")]
        public System.DateTime startDateActive {
            get {
                return this.startDateActiveField;
            }
            set {
                this.startDateActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateActiveSpecified {
            get {
                return this.startDateActiveFieldSpecified;
            }
            set {
                this.startDateActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(DataType="date")]
        public System.DateTime endDateActive {
            get {
                return this.endDateActiveField;
            }
            set {
                this.endDateActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endDateActiveSpecified {
            get {
                return this.endDateActiveFieldSpecified;
            }
            set {
                this.endDateActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public businessStatusType businessStatus {
            get {
                return this.businessStatusField;
            }
            set {
                this.businessStatusField = value;
            }
        }
        
        /// <remarks/>
        public long code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public int orderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("purchaseMethod")]
        public long[] purchaseMethod {
            get {
                return this.purchaseMethodField;
            }
            set {
                this.purchaseMethodField = value;
            }
        }
        
        /// <remarks/>
        public bool extended {
            get {
                return this.extendedField;
            }
            set {
                this.extendedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItem("template", IsNullable=false)]
        public protocolTemplateType[] templates {
            get {
                return this.templatesField;
            }
            set {
                this.templatesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public class nsiOrderClauseTypeDataType {
        
        private string guidField;
        
        private System.DateTime changeDateTimeField;
        
        private bool changeDateTimeFieldSpecified;
        
        private businessStatusType businessStatusField;
        
        private string nameField;
        
        private int orderNumberField;
        
        private customerMainInfoType creatorField;
        
        private orderClauseTemplateType[] templatesField;

        /// <remarks/>
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime changeDateTime {
            get {
                return this.changeDateTimeField;
            }
            set {
                this.changeDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changeDateTimeSpecified {
            get {
                return this.changeDateTimeFieldSpecified;
            }
            set {
                this.changeDateTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public businessStatusType businessStatus {
            get {
                return this.businessStatusField;
            }
            set {
                this.businessStatusField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public int orderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        /// <remarks/>
        public customerMainInfoType creator {
            get {
                return this.creatorField;
            }
            set {
                this.creatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItem("template", IsNullable=false)]
        public orderClauseTemplateType[] templates {
            get {
                return this.templatesField;
            }
            set {
                this.templatesField = value;
            }
        }
    }
}
