using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Scheme223.Current {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/types/1")]
    public class templateTableColumnType {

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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/types/1")]
    public class protocolTemplateFieldType : baseTemplateFieldType {

        private protocolTemplateFieldLevelType tabLevelField;

        private bool tabLevelFieldSpecified;

        private bool isBaseFieldField;

        private bool isBaseFieldFieldSpecified;

        public protocolTemplateFieldLevelType tabLevel {
            get {
                return this.tabLevelField;
            }
            set {
                this.tabLevelField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tabLevelSpecified {
            get {
                return this.tabLevelFieldSpecified;
            }
            set {
                this.tabLevelFieldSpecified = value;
            }
        }

        public bool isBaseField {
            get {
                return this.isBaseFieldField;
            }
            set {
                this.isBaseFieldField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBaseFieldSpecified {
            get {
                return this.isBaseFieldFieldSpecified;
            }
            set {
                this.isBaseFieldFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/types/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(noticeTemplateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(orderClauseTemplateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(protocolTemplateType))]
    public abstract class baseTemplateType {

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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/types/1")]
    public class protocolTemplateHideBlocks {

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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/reference/1")]
    public class purchasePhase {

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

        [System.Xml.Serialization.XmlArrayItemAttribute("transition", IsNullable = false)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/reference/1")]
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

        private protocolKindType protocolKindField;

        private bool protocolKindFieldSpecified;

        private bool lotOrientedField;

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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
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

        [System.Xml.Serialization.XmlArrayItemAttribute("template", IsNullable = false)]
        public protocolTemplateType[] templates {
            get {
                return this.templatesField;
            }
            set {
                this.templatesField = value;
            }
        }

        public protocolKindType protocolKind {
            get {
                return this.protocolKindField;
            }
            set {
                this.protocolKindField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocolKindSpecified {
            get {
                return this.protocolKindFieldSpecified;
            }
            set {
                this.protocolKindFieldSpecified = value;
            }
        }

        public bool lotOriented {
            get {
                return this.lotOrientedField;
            }
            set {
                this.lotOrientedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/reference/1")]
    public class nsiOrderClauseTypeDataType {

        private string guidField;

        private System.DateTime changeDateTimeField;

        private bool changeDateTimeFieldSpecified;

        private businessStatusType businessStatusField;

        private string nameField;

        private int orderNumberField;

        private customerMainInfoType creatorField;

        private orderClauseTemplateType[] templatesField;

        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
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

        public businessStatusType businessStatus {
            get {
                return this.businessStatusField;
            }
            set {
                this.businessStatusField = value;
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

        public customerMainInfoType creator {
            get {
                return this.creatorField;
            }
            set {
                this.creatorField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("template", IsNullable = false)]
        public orderClauseTemplateType[] templates {
            get {
                return this.templatesField;
            }
            set {
                this.templatesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/reference/1")]
    public class nsiOrganizationDataType {

        private string guidField;

        private string codeField;

        private System.DateTime codeAssignDateTimeField;

        private bool codeAssignDateTimeFieldSpecified;

        private System.DateTime codeInvalidateDateTimeField;

        private bool codeInvalidateDateTimeFieldSpecified;

        private System.DateTime createDateTimeField;

        private bool createDateTimeFieldSpecified;

        private System.DateTime changeDateTimeField;

        private bool changeDateTimeFieldSpecified;

        private System.DateTime blockDateTimeField;

        private bool blockDateTimeFieldSpecified;

        private System.DateTime changeESIADateTimeField;

        private bool changeESIADateTimeFieldSpecified;

        private System.DateTime startDateActiveField;

        private bool startDateActiveFieldSpecified;

        private System.DateTime endDateActiveField;

        private bool endDateActiveFieldSpecified;

        private customerMainInfoType mainInfoField;

        private agencyStatusType statusField;

        private nsiOrganizationDataTypeClassification classificationField;

        private nsiOrganizationDataTypeAdditionalInfo additionalInfoField;

        private bool isDetachedDepartmentField;

        private nsiOrganizationDataTypeAuthority authorityField;

        private nsiOrganizationDataTypeContactInfo contactInfoField;

        private string commentField;

        private SuccessorType[] successionInfoField;

        private string ikuField;

        private System.DateTime createIkuField;

        private bool createIkuFieldSpecified;

        private ikulType[] ikulsField;

        private string svrCodeField;

        private string orgUniqueCodeField;

        public nsiOrganizationDataType() {
            this.isDetachedDepartmentField = false;
        }

        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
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

        public System.DateTime codeAssignDateTime {
            get {
                return this.codeAssignDateTimeField;
            }
            set {
                this.codeAssignDateTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codeAssignDateTimeSpecified {
            get {
                return this.codeAssignDateTimeFieldSpecified;
            }
            set {
                this.codeAssignDateTimeFieldSpecified = value;
            }
        }

        public System.DateTime codeInvalidateDateTime {
            get {
                return this.codeInvalidateDateTimeField;
            }
            set {
                this.codeInvalidateDateTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codeInvalidateDateTimeSpecified {
            get {
                return this.codeInvalidateDateTimeFieldSpecified;
            }
            set {
                this.codeInvalidateDateTimeFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createDateTimeSpecified {
            get {
                return this.createDateTimeFieldSpecified;
            }
            set {
                this.createDateTimeFieldSpecified = value;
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

        public System.DateTime blockDateTime {
            get {
                return this.blockDateTimeField;
            }
            set {
                this.blockDateTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blockDateTimeSpecified {
            get {
                return this.blockDateTimeFieldSpecified;
            }
            set {
                this.blockDateTimeFieldSpecified = value;
            }
        }

        public System.DateTime changeESIADateTime {
            get {
                return this.changeESIADateTimeField;
            }
            set {
                this.changeESIADateTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changeESIADateTimeSpecified {
            get {
                return this.changeESIADateTimeFieldSpecified;
            }
            set {
                this.changeESIADateTimeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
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

        public customerMainInfoType mainInfo {
            get {
                return this.mainInfoField;
            }
            set {
                this.mainInfoField = value;
            }
        }

        public agencyStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        public nsiOrganizationDataTypeClassification classification {
            get {
                return this.classificationField;
            }
            set {
                this.classificationField = value;
            }
        }

        public nsiOrganizationDataTypeAdditionalInfo additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isDetachedDepartment {
            get {
                return this.isDetachedDepartmentField;
            }
            set {
                this.isDetachedDepartmentField = value;
            }
        }

        public nsiOrganizationDataTypeAuthority authority {
            get {
                return this.authorityField;
            }
            set {
                this.authorityField = value;
            }
        }

        public nsiOrganizationDataTypeContactInfo contactInfo {
            get {
                return this.contactInfoField;
            }
            set {
                this.contactInfoField = value;
            }
        }

        public string comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("successor", IsNullable = false)]
        public SuccessorType[] successionInfo {
            get {
                return this.successionInfoField;
            }
            set {
                this.successionInfoField = value;
            }
        }

        public string iku {
            get {
                return this.ikuField;
            }
            set {
                this.ikuField = value;
            }
        }

        public System.DateTime createIku {
            get {
                return this.createIkuField;
            }
            set {
                this.createIkuField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createIkuSpecified {
            get {
                return this.createIkuFieldSpecified;
            }
            set {
                this.createIkuFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ikuls")]
        public ikulType[] ikuls {
            get {
                return this.ikulsField;
            }
            set {
                this.ikulsField = value;
            }
        }

        public string svrCode {
            get {
                return this.svrCodeField;
            }
            set {
                this.svrCodeField = value;
            }
        }

        public string orgUniqueCode {
            get {
                return this.orgUniqueCodeField;
            }
            set {
                this.orgUniqueCodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/223fz/reference/1")]
    public class nsiOrganizationDataTypeClassification {

        private string okfsField;

        private string okopfField;

        private string okatoField;

        private string okatoCodeNameField;

        private string oktmoCodeNameField;

        private string oktmoField;

        private string okpoField;

        private string spzCodeField;

        private string pgmuCodeField;

        private string rfSubjectCodeField;

        private nsiOrganizationDataTypeClassificationPpo ppoField;

        private nsiOrganizationDataTypeClassificationActivities activitiesField;

        private fz223type[] fz223typesField;

        private bool fromESIAField;

        private bool fromSVRField;

        private bool fromRAPFField;

        private System.DateTime updateRapfDateField;

        private bool updateRapfDateFieldSpecified;

        private string foreignFullNameField;

        private string foreignShortNameField;

        private string foreignRegCountryCodeField;

        private string foreignCountryField;

        private string foreignAffiliateTypeField;

        public nsiOrganizationDataTypeClassification() {
            this.fromESIAField = false;
            this.fromSVRField = false;
            this.fromRAPFField = false;
        }

        public string okfs {
            get {
                return this.okfsField;
            }
            set {
                this.okfsField = value;
            }
        }

        public string okopf {
            get {
                return this.okopfField;
            }
            set {
                this.okopfField = value;
            }
        }

        public string okato {
            get {
                return this.okatoField;
            }
            set {
                this.okatoField = value;
            }
        }

        public string okatoCodeName {
            get {
                return this.okatoCodeNameField;
            }
            set {
                this.okatoCodeNameField = value;
            }
        }

        public string oktmoCodeName {
            get {
                return this.oktmoCodeNameField;
            }
            set {
                this.oktmoCodeNameField = value;
            }
        }

        public string oktmo {
            get {
                return this.oktmoField;
            }
            set {
                this.oktmoField = value;
            }
        }

        public string okpo {
            get {
                return this.okpoField;
            }
            set {
                this.okpoField = value;
            }
        }

        public string spzCode {
            get {
                return this.spzCodeField;
            }
            set {
                this.spzCodeField = value;
            }
        }

        public string pgmuCode {
            get {
                return this.pgmuCodeField;
            }
            set {
                this.pgmuCodeField = value;
            }
        }

        public string rfSubjectCode {
            get {
                return this.rfSubjectCodeField;
            }
            set {
                this.rfSubjectCodeField = value;
            }
        }

        public nsiOrganizationDataTypeClassificationPpo ppo {
            get {
                return this.ppoField;
            }
            set {
                this.ppoField = value;
            }
        }

        public nsiOrganizationDataTypeClassificationActivities activities {
            get {
                return this.activitiesField;
            }
            set {
                this.activitiesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("fz223types")]
        public fz223type[] fz223types {
            get {
                return this.fz223typesField;
            }
            set {
                this.fz223typesField = value;
            }
        }

        public bool fromESIA {
            get {
                return this.fromESIAField;
            }
            set {
                this.fromESIAField = value;
            }
        }

        public bool fromSVR {
            get {
                return this.fromSVRField;
            }
            set {
                this.fromSVRField = value;
            }
        }

        public bool fromRAPF {
            get {
                return this.fromRAPFField;
            }
            set {
                this.fromRAPFField = value;
            }
        }

        public System.DateTime updateRapfDate {
            get {
                return this.updateRapfDateField;
            }
            set {
                this.updateRapfDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool updateRapfDateSpecified {
            get {
                return this.updateRapfDateFieldSpecified;
            }
            set {
                this.updateRapfDateFieldSpecified = value;
            }
        }

        public string foreignFullName {
            get {
                return this.foreignFullNameField;
            }
            set {
                this.foreignFullNameField = value;
            }
        }

        public string foreignShortName {
            get {
                return this.foreignShortNameField;
            }
            set {
                this.foreignShortNameField = value;
            }
        }

        public string foreignRegCountryCode {
            get {
                return this.foreignRegCountryCodeField;
            }
            set {
                this.foreignRegCountryCodeField = value;
            }
        }

        public string foreignCountry {
            get {
                return this.foreignCountryField;
            }
            set {
                this.foreignCountryField = value;
            }
        }

        public string foreignAffiliateType {
            get {
                return this.foreignAffiliateTypeField;
            }
            set {
                this.foreignAffiliateTypeField = value;
            }
        }
    }
}
