namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/revenue/1")]
    public partial class revenueDataTypeActivitiesInfo {
        
        private decimal revenueAmountField;
        
        private bool revenueAmountFieldSpecified;
        
        private decimal totalByActivityField;
        
        private activityTypeAmountType[] activityTypeAmountsField;
        
        public decimal revenueAmount {
            get {
                return this.revenueAmountField;
            }
            set {
                this.revenueAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revenueAmountSpecified {
            get {
                return this.revenueAmountFieldSpecified;
            }
            set {
                this.revenueAmountFieldSpecified = value;
            }
        }
        
        public decimal totalByActivity {
            get {
                return this.totalByActivityField;
            }
            set {
                this.totalByActivityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("activityTypeAmount", IsNullable=false)]
        public activityTypeAmountType[] activityTypeAmounts {
            get {
                return this.activityTypeAmountsField;
            }
            set {
                this.activityTypeAmountsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public partial class nsiPurchaseMethodDataType {
        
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
        
        private bool competitiveField;
        
        private noticeTemplateType[] templatesField;
        
        private object itemField;

        public nsiPurchaseMethodDataType() {
            this.isElectronicField = false;
        }

        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        public System.DateTime changeDateTime {
            get {
                return this.changeDateTimeField;
            }
            set {
                this.changeDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changeDateTimeSpecified {
            get {
                return this.changeDateTimeFieldSpecified;
            }
            set {
                this.changeDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime startDateActive {
            get {
                return this.startDateActiveField;
            }
            set {
                this.startDateActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateActiveSpecified {
            get {
                return this.startDateActiveFieldSpecified;
            }
            set {
                this.startDateActiveFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime endDateActive {
            get {
                return this.endDateActiveField;
            }
            set {
                this.endDateActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endDateActiveSpecified {
            get {
                return this.endDateActiveFieldSpecified;
            }
            set {
                this.endDateActiveFieldSpecified = value;
            }
        }
        
        public businessStatusType businessStatus {
            get {
                return this.businessStatusField;
            }
            set {
                this.businessStatusField = value;
            }
        }
        
        public long code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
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
        
        public long parentCode {
            get {
                return this.parentCodeField;
            }
            set {
                this.parentCodeField = value;
            }
        }
        
        public int orderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        public bool isElectronic {
            get {
                return this.isElectronicField;
            }
            set {
                this.isElectronicField = value;
            }
        }
        
        public customerMainInfoType creator {
            get {
                return this.creatorField;
            }
            set {
                this.creatorField = value;
            }
        }
        
        public bool extended {
            get {
                return this.extendedField;
            }
            set {
                this.extendedField = value;
            }
        }
        
        public bool competitive {
            get {
                return this.competitiveField;
            }
            set {
                this.competitiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("template", IsNullable=false)]
        public noticeTemplateType[] templates {
            get {
                return this.templatesField;
            }
            set {
                this.templatesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("phases", typeof(purchasePhaseListType))]
        [System.Xml.Serialization.XmlElementAttribute("protocols", typeof(protocolListType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class noticeTemplateType : baseTemplateType {
        
        private templateExtendPurchaseTypes copyOfTypeField;
        
        private string hiddenFieldsField;
        
        private noticeTemplateFieldType[] fieldsField;
        
        public templateExtendPurchaseTypes copyOfType {
            get {
                return this.copyOfTypeField;
            }
            set {
                this.copyOfTypeField = value;
            }
        }
        
        public string hiddenFields {
            get {
                return this.hiddenFieldsField;
            }
            set {
                this.hiddenFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("field", IsNullable=false)]
        public noticeTemplateFieldType[] fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(protocolTemplateFieldType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(noticeTemplateFieldType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(orderClauseTemplateFieldType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public abstract partial class baseTemplateFieldType {
        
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

        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        
        public extendFieldType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        public bool mandatory {
            get {
                return this.mandatoryField;
            }
            set {
                this.mandatoryField = value;
            }
        }
        
        public templateFieldPositionType position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        public string typeInfo {
            get {
                return this.typeInfoField;
            }
            set {
                this.typeInfoField = value;
            }
        }
        
        public string integrCode {
            get {
                return this.integrCodeField;
            }
            set {
                this.integrCodeField = value;
            }
        }
        
        public int indexNumber {
            get {
                return this.indexNumberField;
            }
            set {
                this.indexNumberField = value;
            }
        }
        
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public templateTableType tableType {
            get {
                return this.tableTypeField;
            }
            set {
                this.tableTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class templateFieldPositionType {
        
        private long tabOrdinalField;
        
        private string tabNameField;
        
        private long sectionOrdinalField;
        
        private string sectionNameField;
        
        public long tabOrdinal {
            get {
                return this.tabOrdinalField;
            }
            set {
                this.tabOrdinalField = value;
            }
        }
        
        public string tabName {
            get {
                return this.tabNameField;
            }
            set {
                this.tabNameField = value;
            }
        }
        
        public long sectionOrdinal {
            get {
                return this.sectionOrdinalField;
            }
            set {
                this.sectionOrdinalField = value;
            }
        }
        
        public string sectionName {
            get {
                return this.sectionNameField;
            }
            set {
                this.sectionNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class templateTableColumnType {
        
        private int colIndexField;
        
        private string colNameField;
        
        private extendFieldType colTypeField;
        
        private decimal colLengthField;
        
        private bool colLengthFieldSpecified;
        
        private bool colMandatoryField;
        
        private string integrCodeField;
        
        private string typeInfoField;

        public int colIndex {
            get {
                return this.colIndexField;
            }
            set {
                this.colIndexField = value;
            }
        }
        
        public string colName {
            get {
                return this.colNameField;
            }
            set {
                this.colNameField = value;
            }
        }
        
        public extendFieldType colType {
            get {
                return this.colTypeField;
            }
            set {
                this.colTypeField = value;
            }
        }
        
        public decimal colLength {
            get {
                return this.colLengthField;
            }
            set {
                this.colLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool colLengthSpecified {
            get {
                return this.colLengthFieldSpecified;
            }
            set {
                this.colLengthFieldSpecified = value;
            }
        }
        
        public bool colMandatory {
            get {
                return this.colMandatoryField;
            }
            set {
                this.colMandatoryField = value;
            }
        }
        
        public string integrCode {
            get {
                return this.integrCodeField;
            }
            set {
                this.integrCodeField = value;
            }
        }
        
        public string typeInfo {
            get {
                return this.typeInfoField;
            }
            set {
                this.typeInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(noticeTemplateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(orderClauseTemplateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(protocolTemplateType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public abstract partial class baseTemplateType {
        
        private long idField;
        
        private long parentField;
        
        private templateStatusType statusField;
        
        private long versionField;

        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
            }
        }
        
        public templateStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public long version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class protocolTemplateHideBlocks {
        
        private bool hideCommDecisionField;
        
        private bool hideCommDecisionAccessField;
        
        private bool hideCommDecisionResultField;
        
        private bool hideProcedureField;
        
        private bool hideCancellationField;

        public bool hideCommDecision {
            get {
                return this.hideCommDecisionField;
            }
            set {
                this.hideCommDecisionField = value;
            }
        }
        
        public bool hideCommDecisionAccess {
            get {
                return this.hideCommDecisionAccessField;
            }
            set {
                this.hideCommDecisionAccessField = value;
            }
        }
        
        public bool hideCommDecisionResult {
            get {
                return this.hideCommDecisionResultField;
            }
            set {
                this.hideCommDecisionResultField = value;
            }
        }
        
        public bool hideProcedure {
            get {
                return this.hideProcedureField;
            }
            set {
                this.hideProcedureField = value;
            }
        }
        
        public bool hideCancellation {
            get {
                return this.hideCancellationField;
            }
            set {
                this.hideCancellationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public partial class purchasePhase {
        
        private int orderNumberField;
        
        private long codeField;
        
        private string nameField;
        
        private bool editEnabledField;
        
        private protocolListType protocolsField;
        
        private phaseTransition[] phaseTransitionsField;

        public int orderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        public long code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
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
        
        public bool editEnabled {
            get {
                return this.editEnabledField;
            }
            set {
                this.editEnabledField = value;
            }
        }
        
        public protocolListType protocols {
            get {
                return this.protocolsField;
            }
            set {
                this.protocolsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("transition", IsNullable=false)]
        public phaseTransition[] phaseTransitions {
            get {
                return this.phaseTransitionsField;
            }
            set {
                this.phaseTransitionsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public partial class nsiProtocolTypeDataType {
        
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

        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        public System.DateTime changeDateTime {
            get {
                return this.changeDateTimeField;
            }
            set {
                this.changeDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changeDateTimeSpecified {
            get {
                return this.changeDateTimeFieldSpecified;
            }
            set {
                this.changeDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime startDateActive {
            get {
                return this.startDateActiveField;
            }
            set {
                this.startDateActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateActiveSpecified {
            get {
                return this.startDateActiveFieldSpecified;
            }
            set {
                this.startDateActiveFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime endDateActive {
            get {
                return this.endDateActiveField;
            }
            set {
                this.endDateActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endDateActiveSpecified {
            get {
                return this.endDateActiveFieldSpecified;
            }
            set {
                this.endDateActiveFieldSpecified = value;
            }
        }
        
        public businessStatusType businessStatus {
            get {
                return this.businessStatusField;
            }
            set {
                this.businessStatusField = value;
            }
        }
        
        public long code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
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
        
        public int orderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("purchaseMethod")]
        public long[] purchaseMethod {
            get {
                return this.purchaseMethodField;
            }
            set {
                this.purchaseMethodField = value;
            }
        }
        
        public bool extended {
            get {
                return this.extendedField;
            }
            set {
                this.extendedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("template", IsNullable=false)]
        public protocolTemplateType[] templates {
            get {
                return this.templatesField;
            }
            set {
                this.templatesField = value;
            }
        }
    }
}
