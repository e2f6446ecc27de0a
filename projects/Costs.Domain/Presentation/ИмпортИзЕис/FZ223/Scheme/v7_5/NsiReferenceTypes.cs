namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public class nsiOrganizationDataTypeClassification {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public class nsiOrganizationDataTypeAuthority {
        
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
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isCustomer {
            get {
                return this.isCustomerField;
            }
            set {
                this.isCustomerField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isCustomerAgent {
            get {
                return this.isCustomerAgentField;
            }
            set {
                this.isCustomerAgentField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isSupervisor {
            get {
                return this.isSupervisorField;
            }
            set {
                this.isSupervisorField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public class nsiOrganizationDataTypeContactInfo {
        
        private string contactFirstNameField;
        
        private string contactMiddleNameField;
        
        private string contactLastNameField;
        
        private string contactEmailField;
        
        private string phoneField;
        
        private string faxField;
        
        private string emailField;
        
        private string websiteField;
        
        private string additionalField;

        public string contactFirstName {
            get {
                return this.contactFirstNameField;
            }
            set {
                this.contactFirstNameField = value;
            }
        }
        
        public string contactMiddleName {
            get {
                return this.contactMiddleNameField;
            }
            set {
                this.contactMiddleNameField = value;
            }
        }
        
        public string contactLastName {
            get {
                return this.contactLastNameField;
            }
            set {
                this.contactLastNameField = value;
            }
        }
        
        public string contactEmail {
            get {
                return this.contactEmailField;
            }
            set {
                this.contactEmailField = value;
            }
        }
        
        public string phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        public string fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string website {
            get {
                return this.websiteField;
            }
            set {
                this.websiteField = value;
            }
        }
        
        public string additional {
            get {
                return this.additionalField;
            }
            set {
                this.additionalField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public class SuccessorType {
        
        private string innField;
        
        private string ogrnField;
        
        private string kppField;
        
        private string fullNameField;
        
        private string shortNameField;

        public string inn {
            get {
                return this.innField;
            }
            set {
                this.innField = value;
            }
        }
        
        public string ogrn {
            get {
                return this.ogrnField;
            }
            set {
                this.ogrnField = value;
            }
        }
        
        public string kpp {
            get {
                return this.kppField;
            }
            set {
                this.kppField = value;
            }
        }
        
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        public string shortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public class nsiOkved2DataType {
        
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
        
        public string code {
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
        
        public string parentCode {
            get {
                return this.parentCodeField;
            }
            set {
                this.parentCodeField = value;
            }
        }
        
        public string section {
            get {
                return this.sectionField;
            }
            set {
                this.sectionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public class nsiOkvedDataType {
        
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
        
        public string code {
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
        
        public string parentCode {
            get {
                return this.parentCodeField;
            }
            set {
                this.parentCodeField = value;
            }
        }
        
        public string section {
            get {
                return this.sectionField;
            }
            set {
                this.sectionField = value;
            }
        }
        
        public string subsection {
            get {
                return this.subsectionField;
            }
            set {
                this.subsectionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public class nsiOkvDataType {
        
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
        
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public string digitalCode {
            get {
                return this.digitalCodeField;
            }
            set {
                this.digitalCodeField = value;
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
