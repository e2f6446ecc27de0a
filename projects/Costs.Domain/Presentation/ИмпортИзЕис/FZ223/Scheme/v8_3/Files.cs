namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public partial class nsiOrderClauseTypeDataType {
        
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
        [System.Xml.Serialization.XmlArrayItemAttribute("template", IsNullable=false)]
        public orderClauseTemplateType[] templates {
            get {
                return this.templatesField;
            }
            set {
                this.templatesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public partial class nsiOrganizationDataType {
        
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
        
        public nsiOrganizationDataType() {
            this.isDetachedDepartmentField = false;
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
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime codeAssignDateTime {
            get {
                return this.codeAssignDateTimeField;
            }
            set {
                this.codeAssignDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codeAssignDateTimeSpecified {
            get {
                return this.codeAssignDateTimeFieldSpecified;
            }
            set {
                this.codeAssignDateTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime codeInvalidateDateTime {
            get {
                return this.codeInvalidateDateTimeField;
            }
            set {
                this.codeInvalidateDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codeInvalidateDateTimeSpecified {
            get {
                return this.codeInvalidateDateTimeFieldSpecified;
            }
            set {
                this.codeInvalidateDateTimeFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createDateTimeSpecified {
            get {
                return this.createDateTimeFieldSpecified;
            }
            set {
                this.createDateTimeFieldSpecified = value;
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
        public System.DateTime blockDateTime {
            get {
                return this.blockDateTimeField;
            }
            set {
                this.blockDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blockDateTimeSpecified {
            get {
                return this.blockDateTimeFieldSpecified;
            }
            set {
                this.blockDateTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime changeESIADateTime {
            get {
                return this.changeESIADateTimeField;
            }
            set {
                this.changeESIADateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changeESIADateTimeSpecified {
            get {
                return this.changeESIADateTimeFieldSpecified;
            }
            set {
                this.changeESIADateTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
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
        public customerMainInfoType mainInfo {
            get {
                return this.mainInfoField;
            }
            set {
                this.mainInfoField = value;
            }
        }
        
        /// <remarks/>
        public agencyStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public nsiOrganizationDataTypeClassification classification {
            get {
                return this.classificationField;
            }
            set {
                this.classificationField = value;
            }
        }
        
        /// <remarks/>
        public nsiOrganizationDataTypeAdditionalInfo additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isDetachedDepartment {
            get {
                return this.isDetachedDepartmentField;
            }
            set {
                this.isDetachedDepartmentField = value;
            }
        }
        
        /// <remarks/>
        public nsiOrganizationDataTypeAuthority authority {
            get {
                return this.authorityField;
            }
            set {
                this.authorityField = value;
            }
        }
        
        /// <remarks/>
        public nsiOrganizationDataTypeContactInfo contactInfo {
            get {
                return this.contactInfoField;
            }
            set {
                this.contactInfoField = value;
            }
        }
        
        /// <remarks/>
        public string comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("successor", IsNullable=false)]
        public SuccessorType[] successionInfo {
            get {
                return this.successionInfoField;
            }
            set {
                this.successionInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public partial class nsiOrganizationDataTypeClassification {
        
        private string okfsField;
        
        private string okopfField;
        
        private string okatoField;
        
        private string oktmoField;
        
        private string okpoField;
        
        private string spzCodeField;
        
        private string pgmuCodeField;
        
        private string rfSubjectCodeField;
        
        private nsiOrganizationDataTypeClassificationPpo ppoField;
        
        private nsiOrganizationDataTypeClassificationActivities activitiesField;
        
        private nsiOrganizationDataTypeClassificationFz223type[] fz223typesField;
        
        /// <remarks/>
        public string okfs {
            get {
                return this.okfsField;
            }
            set {
                this.okfsField = value;
            }
        }
        
        /// <remarks/>
        public string okopf {
            get {
                return this.okopfField;
            }
            set {
                this.okopfField = value;
            }
        }
        
        /// <remarks/>
        public string okato {
            get {
                return this.okatoField;
            }
            set {
                this.okatoField = value;
            }
        }
        
        /// <remarks/>
        public string oktmo {
            get {
                return this.oktmoField;
            }
            set {
                this.oktmoField = value;
            }
        }
        
        /// <remarks/>
        public string okpo {
            get {
                return this.okpoField;
            }
            set {
                this.okpoField = value;
            }
        }
        
        /// <remarks/>
        public string spzCode {
            get {
                return this.spzCodeField;
            }
            set {
                this.spzCodeField = value;
            }
        }
        
        /// <remarks/>
        public string pgmuCode {
            get {
                return this.pgmuCodeField;
            }
            set {
                this.pgmuCodeField = value;
            }
        }
        
        /// <remarks/>
        public string rfSubjectCode {
            get {
                return this.rfSubjectCodeField;
            }
            set {
                this.rfSubjectCodeField = value;
            }
        }
        
        /// <remarks/>
        public nsiOrganizationDataTypeClassificationPpo ppo {
            get {
                return this.ppoField;
            }
            set {
                this.ppoField = value;
            }
        }
        
        /// <remarks/>
        public nsiOrganizationDataTypeClassificationActivities activities {
            get {
                return this.activitiesField;
            }
            set {
                this.activitiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("fz223type", IsNullable=false)]
        public nsiOrganizationDataTypeClassificationFz223type[] fz223types {
            get {
                return this.fz223typesField;
            }
            set {
                this.fz223typesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public partial class nsiOrganizationDataTypeAuthority {
        
        private bool isCustomerField;
        
        private bool isCustomerAgentField;
        
        private bool isSupervisorField;
        
        private bool isOperatorField;
        
        public nsiOrganizationDataTypeAuthority() {
            this.isCustomerField = false;
            this.isCustomerAgentField = false;
            this.isSupervisorField = false;
            this.isOperatorField = false;
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isCustomer {
            get {
                return this.isCustomerField;
            }
            set {
                this.isCustomerField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isCustomerAgent {
            get {
                return this.isCustomerAgentField;
            }
            set {
                this.isCustomerAgentField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isSupervisor {
            get {
                return this.isSupervisorField;
            }
            set {
                this.isSupervisorField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isOperator {
            get {
                return this.isOperatorField;
            }
            set {
                this.isOperatorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public partial class nsiOrganizationDataTypeContactInfo {
        
        private string contactFirstNameField;
        
        private string contactMiddleNameField;
        
        private string contactLastNameField;
        
        private string contactEmailField;
        
        private string phoneField;
        
        private string faxField;
        
        private string emailField;
        
        private string websiteField;
        
        private string additionalField;
        
        /// <remarks/>
        public string contactFirstName {
            get {
                return this.contactFirstNameField;
            }
            set {
                this.contactFirstNameField = value;
            }
        }
        
        /// <remarks/>
        public string contactMiddleName {
            get {
                return this.contactMiddleNameField;
            }
            set {
                this.contactMiddleNameField = value;
            }
        }
        
        /// <remarks/>
        public string contactLastName {
            get {
                return this.contactLastNameField;
            }
            set {
                this.contactLastNameField = value;
            }
        }
        
        /// <remarks/>
        public string contactEmail {
            get {
                return this.contactEmailField;
            }
            set {
                this.contactEmailField = value;
            }
        }
        
        /// <remarks/>
        public string phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        /// <remarks/>
        public string fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        /// <remarks/>
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public string website {
            get {
                return this.websiteField;
            }
            set {
                this.websiteField = value;
            }
        }
        
        /// <remarks/>
        public string additional {
            get {
                return this.additionalField;
            }
            set {
                this.additionalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public partial class SuccessorType {
        
        private string innField;
        
        private string ogrnField;
        
        private string kppField;
        
        private string fullNameField;
        
        private string shortNameField;
        
        /// <remarks/>
        public string inn {
            get {
                return this.innField;
            }
            set {
                this.innField = value;
            }
        }
        
        /// <remarks/>
        public string ogrn {
            get {
                return this.ogrnField;
            }
            set {
                this.ogrnField = value;
            }
        }
        
        /// <remarks/>
        public string kpp {
            get {
                return this.kppField;
            }
            set {
                this.kppField = value;
            }
        }
        
        /// <remarks/>
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        /// <remarks/>
        public string shortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public partial class nsiOkved2DataType {
        
        private string guidField;
        
        private System.DateTime changeDateTimeField;
        
        private bool changeDateTimeFieldSpecified;
        
        private System.DateTime startDateActiveField;
        
        private bool startDateActiveFieldSpecified;
        
        private System.DateTime endDateActiveField;
        
        private bool endDateActiveFieldSpecified;
        
        private businessStatusType businessStatusField;
        
        private string codeField;
        
        private string nameField;
        
        private string parentCodeField;
        
        private string sectionField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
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
        public string code {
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
        public string parentCode {
            get {
                return this.parentCodeField;
            }
            set {
                this.parentCodeField = value;
            }
        }
        
        /// <remarks/>
        public string section {
            get {
                return this.sectionField;
            }
            set {
                this.sectionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public partial class nsiOkvedDataType {
        
        private string guidField;
        
        private System.DateTime changeDateTimeField;
        
        private bool changeDateTimeFieldSpecified;
        
        private System.DateTime startDateActiveField;
        
        private bool startDateActiveFieldSpecified;
        
        private System.DateTime endDateActiveField;
        
        private bool endDateActiveFieldSpecified;
        
        private businessStatusType businessStatusField;
        
        private string codeField;
        
        private string nameField;
        
        private string parentCodeField;
        
        private string sectionField;
        
        private string subsectionField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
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
        public string code {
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
        public string parentCode {
            get {
                return this.parentCodeField;
            }
            set {
                this.parentCodeField = value;
            }
        }
        
        /// <remarks/>
        public string section {
            get {
                return this.sectionField;
            }
            set {
                this.sectionField = value;
            }
        }
        
        /// <remarks/>
        public string subsection {
            get {
                return this.subsectionField;
            }
            set {
                this.subsectionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public partial class nsiOkvDataType {
        
        private string guidField;
        
        private System.DateTime changeDateTimeField;
        
        private bool changeDateTimeFieldSpecified;
        
        private System.DateTime startDateActiveField;
        
        private bool startDateActiveFieldSpecified;
        
        private System.DateTime endDateActiveField;
        
        private bool endDateActiveFieldSpecified;
        
        private businessStatusType businessStatusField;
        
        private string codeField;
        
        private string digitalCodeField;
        
        private string nameField;
        
        private string shortNameField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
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
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public string digitalCode {
            get {
                return this.digitalCodeField;
            }
            set {
                this.digitalCodeField = value;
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
        public string shortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }
    }
}
