using System;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44 {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_complaintGroupType {

    private zfcs_complaintGroupTypeCommonInfo commonInfoField;

    private string textField;

    private zfcs_complaintGroupTypeIndicted[] indictedField;

    private zfcs_complaintGroupTypeComplaintGroupItems[] complaintGroupItemsField;

    private zfcs_printFormType printFormField;

    private zfcs_extPrintFormType extPrintFormField;

    private zfcs_controlRegistersAttachmentType[] attachmentsField;

    private zfcs_complaintReturnInfoType returnInfoField;

    private zfcs_complaintCancelPrintFormType cancelInfoField;

    private schemeVersionType schemeVersionField;

    /// <remarks/>
    public zfcs_complaintGroupTypeCommonInfo commonInfo {
        get {
            return this.commonInfoField;
        }
        set {
            this.commonInfoField = value;
        }
    }

    /// <remarks/>
    public string text {
        get {
            return this.textField;
        }
        set {
            this.textField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("indicted")]
    public zfcs_complaintGroupTypeIndicted[] indicted {
        get {
            return this.indictedField;
        }
        set {
            this.indictedField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("complaintGroupItems")]
    public zfcs_complaintGroupTypeComplaintGroupItems[] complaintGroupItems {
        get {
            return this.complaintGroupItemsField;
        }
        set {
            this.complaintGroupItemsField = value;
        }
    }

    /// <remarks/>
    public zfcs_printFormType printForm {
        get {
            return this.printFormField;
        }
        set {
            this.printFormField = value;
        }
    }

    /// <remarks/>
    public zfcs_extPrintFormType extPrintForm {
        get {
            return this.extPrintFormField;
        }
        set {
            this.extPrintFormField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
    public zfcs_controlRegistersAttachmentType[] attachments {
        get {
            return this.attachmentsField;
        }
        set {
            this.attachmentsField = value;
        }
    }

    /// <remarks/>
    public zfcs_complaintReturnInfoType returnInfo {
        get {
            return this.returnInfoField;
        }
        set {
            this.returnInfoField = value;
        }
    }

    /// <remarks/>
    public zfcs_complaintCancelPrintFormType cancelInfo {
        get {
            return this.cancelInfoField;
        }
        set {
            this.cancelInfoField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public schemeVersionType schemeVersion {
        get {
            return this.schemeVersionField;
        }
        set {
            this.schemeVersionField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_complaintGroupTypeCommonInfo {

    private string complaintNumberField;

    private string regNumberField;

    private string docNumberField;

    private int versionNumberField;

    private bool versionNumberFieldSpecified;

    private System.DateTime planDecisionDateField;

    private bool planDecisionDateFieldSpecified;

    private string decisionPlaceField;

    private zfcs_organizationRef registrationKOField;

    private zfcs_organizationRef considerationKOField;

    private zfcs_complaintregType regTypeField;

    private zfcs_noticeDetailsType noticeField;

    private string contactPhoneField;

    private zfcs_complaintModificationType modificationField;

    private zfcs_complaintCommonInfoPrintFormType printFormInfoField;

    /// <remarks/>
    public string complaintNumber {
        get {
            return this.complaintNumberField;
        }
        set {
            this.complaintNumberField = value;
        }
    }

    /// <remarks/>
    public string regNumber {
        get {
            return this.regNumberField;
        }
        set {
            this.regNumberField = value;
        }
    }

    /// <remarks/>
    public string docNumber {
        get {
            return this.docNumberField;
        }
        set {
            this.docNumberField = value;
        }
    }

    /// <remarks/>
    public int versionNumber {
        get {
            return this.versionNumberField;
        }
        set {
            this.versionNumberField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool versionNumberSpecified {
        get {
            return this.versionNumberFieldSpecified;
        }
        set {
            this.versionNumberFieldSpecified = value;
        }
    }

    /// <remarks/>
    public System.DateTime planDecisionDate {
        get {
            return this.planDecisionDateField;
        }
        set {
            this.planDecisionDateField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool planDecisionDateSpecified {
        get {
            return this.planDecisionDateFieldSpecified;
        }
        set {
            this.planDecisionDateFieldSpecified = value;
        }
    }

    /// <remarks/>
    public string decisionPlace {
        get {
            return this.decisionPlaceField;
        }
        set {
            this.decisionPlaceField = value;
        }
    }

    /// <remarks/>
    public zfcs_organizationRef registrationKO {
        get {
            return this.registrationKOField;
        }
        set {
            this.registrationKOField = value;
        }
    }

    /// <remarks/>
    public zfcs_organizationRef considerationKO {
        get {
            return this.considerationKOField;
        }
        set {
            this.considerationKOField = value;
        }
    }

    /// <remarks/>
    public zfcs_complaintregType regType {
        get {
            return this.regTypeField;
        }
        set {
            this.regTypeField = value;
        }
    }

    /// <remarks/>
    public zfcs_noticeDetailsType notice {
        get {
            return this.noticeField;
        }
        set {
            this.noticeField = value;
        }
    }

    /// <remarks/>
    public string contactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }

    /// <remarks/>
    public zfcs_complaintModificationType modification {
        get {
            return this.modificationField;
        }
        set {
            this.modificationField = value;
        }
    }

    /// <remarks/>
    public zfcs_complaintCommonInfoPrintFormType printFormInfo {
        get {
            return this.printFormInfoField;
        }
        set {
            this.printFormInfoField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_complaintCommonInfoPrintFormType {

    private System.DateTime createDateField;

    private bool createDateFieldSpecified;

    private zfcs_organizationInfoType createOrganizationField;

    private string createUserField;

    private System.DateTime editDateField;

    private bool editDateFieldSpecified;

    private zfcs_organizationInfoType editOrganizationField;

    private string editUserField;

    private System.DateTime publishDateField;

    private bool publishDateFieldSpecified;

    private zfcs_organizationInfoType publishOrganizationField;

    private string publishUserField;

    /// <remarks/>
    public System.DateTime createDate {
        get {
            return this.createDateField;
        }
        set {
            this.createDateField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool createDateSpecified {
        get {
            return this.createDateFieldSpecified;
        }
        set {
            this.createDateFieldSpecified = value;
        }
    }

    /// <remarks/>
    public zfcs_organizationInfoType createOrganization {
        get {
            return this.createOrganizationField;
        }
        set {
            this.createOrganizationField = value;
        }
    }

    /// <remarks/>
    public string createUser {
        get {
            return this.createUserField;
        }
        set {
            this.createUserField = value;
        }
    }

    /// <remarks/>
    public System.DateTime editDate {
        get {
            return this.editDateField;
        }
        set {
            this.editDateField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool editDateSpecified {
        get {
            return this.editDateFieldSpecified;
        }
        set {
            this.editDateFieldSpecified = value;
        }
    }

    /// <remarks/>
    public zfcs_organizationInfoType editOrganization {
        get {
            return this.editOrganizationField;
        }
        set {
            this.editOrganizationField = value;
        }
    }

    /// <remarks/>
    public string editUser {
        get {
            return this.editUserField;
        }
        set {
            this.editUserField = value;
        }
    }

    /// <remarks/>
    public System.DateTime publishDate {
        get {
            return this.publishDateField;
        }
        set {
            this.publishDateField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool publishDateSpecified {
        get {
            return this.publishDateFieldSpecified;
        }
        set {
            this.publishDateFieldSpecified = value;
        }
    }

    /// <remarks/>
    public zfcs_organizationInfoType publishOrganization {
        get {
            return this.publishOrganizationField;
        }
        set {
            this.publishOrganizationField = value;
        }
    }

    /// <remarks/>
    public string publishUser {
        get {
            return this.publishUserField;
        }
        set {
            this.publishUserField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_complaintGroupTypeIndicted {

    private object itemField;

    private ItemChoiceType55 itemElementNameField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("EPSpecial_failureLink", typeof(etpOperatorType))]
    [System.Xml.Serialization.XmlElementAttribute("EPSpecial_failureNew", typeof(zfcs_organizationControlRegistersRef))]
    [System.Xml.Serialization.XmlElementAttribute("EP_failure", typeof(zfcs_organizationInfoType))]
    [System.Xml.Serialization.XmlElementAttribute("EP_failureLink", typeof(etpOperatorType))]
    [System.Xml.Serialization.XmlElementAttribute("EP_failureNew", typeof(zfcs_organizationControlRegistersRef))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemChoiceType55 ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_complaintGroupTypeComplaintGroupItems {

    private string itemComplaintNumberField;

    private string regNumberField;

    private System.DateTime regDateField;

    private zfcs_noticeDetailsType noticeField;

    private string purchaseCodeField;

    private zfcs_applicantType applicantField;

    private zfcs_applicantNewType applicantNewField;

    private object itemField;

    private zfcs_complaintReturnInfoType returnInfoField;

    private zfcs_complaintCancelPrintFormType cancelInfoField;

    private zfcs_controlRegistersAttachmentType[] attachmentsField;

    /// <remarks/>
    public string itemComplaintNumber {
        get {
            return this.itemComplaintNumberField;
        }
        set {
            this.itemComplaintNumberField = value;
        }
    }

    /// <remarks/>
    public string regNumber {
        get {
            return this.regNumberField;
        }
        set {
            this.regNumberField = value;
        }
    }

    /// <remarks/>
    public System.DateTime regDate {
        get {
            return this.regDateField;
        }
        set {
            this.regDateField = value;
        }
    }

    /// <remarks/>
    public zfcs_noticeDetailsType notice {
        get {
            return this.noticeField;
        }
        set {
            this.noticeField = value;
        }
    }

    /// <remarks/>
    public string purchaseCode {
        get {
            return this.purchaseCodeField;
        }
        set {
            this.purchaseCodeField = value;
        }
    }

    /// <remarks/>
    public zfcs_applicantType applicant {
        get {
            return this.applicantField;
        }
        set {
            this.applicantField = value;
        }
    }

    /// <remarks/>
    public zfcs_applicantNewType applicantNew {
        get {
            return this.applicantNewField;
        }
        set {
            this.applicantNewField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("order", typeof(zfcs_complaintOrderType))]
    [System.Xml.Serialization.XmlElementAttribute("purchase", typeof(zfcs_complaintPurchaseType))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }

    /// <remarks/>
    public zfcs_complaintReturnInfoType returnInfo {
        get {
            return this.returnInfoField;
        }
        set {
            this.returnInfoField = value;
        }
    }

    /// <remarks/>
    public zfcs_complaintCancelPrintFormType cancelInfo {
        get {
            return this.cancelInfoField;
        }
        set {
            this.cancelInfoField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
    public zfcs_controlRegistersAttachmentType[] attachments {
        get {
            return this.attachmentsField;
        }
        set {
            this.attachmentsField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_applicantType {

    private zfcs_complaintApplicantType applicantTypeField;

    private string organizationNameField;

    private string factualAddressField;

    private string postAddressField;

    private string contactEMailField;

    private string contactPhoneField;

    private string contactFaxField;

    /// <remarks/>
    public zfcs_complaintApplicantType applicantType {
        get {
            return this.applicantTypeField;
        }
        set {
            this.applicantTypeField = value;
        }
    }

    /// <remarks/>
    public string organizationName {
        get {
            return this.organizationNameField;
        }
        set {
            this.organizationNameField = value;
        }
    }

    /// <remarks/>
    public string factualAddress {
        get {
            return this.factualAddressField;
        }
        set {
            this.factualAddressField = value;
        }
    }

    /// <remarks/>
    public string postAddress {
        get {
            return this.postAddressField;
        }
        set {
            this.postAddressField = value;
        }
    }

    /// <remarks/>
    public string contactEMail {
        get {
            return this.contactEMailField;
        }
        set {
            this.contactEMailField = value;
        }
    }

    /// <remarks/>
    public string contactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }

    /// <remarks/>
    public string contactFax {
        get {
            return this.contactFaxField;
        }
        set {
            this.contactFaxField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_applicantNewType {

    private object itemField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("individualBusinessman", typeof(zfcs_applicantNewTypeIndividualBusinessman))]
    [System.Xml.Serialization.XmlElementAttribute("individualPerson", typeof(zfcs_applicantNewTypeIndividualPerson))]
    [System.Xml.Serialization.XmlElementAttribute("legalEntity", typeof(zfcs_applicantNewTypeLegalEntity))]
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
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_applicantNewTypeIndividualBusinessman {

    private string nameField;

    private string nameLatField;

    private string iNNField;

    private System.DateTime registrationDateField;

    private zfcs_applicantNewTypeIndividualBusinessmanPlaceOfStay placeOfStayField;

    private zfcs_applicantNewTypeIndividualBusinessmanPlaceOfStayInRegCountry placeOfStayInRegCountryField;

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
    public string nameLat {
        get {
            return this.nameLatField;
        }
        set {
            this.nameLatField = value;
        }
    }

    /// <remarks/>
    public string INN {
        get {
            return this.iNNField;
        }
        set {
            this.iNNField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime registrationDate {
        get {
            return this.registrationDateField;
        }
        set {
            this.registrationDateField = value;
        }
    }

    /// <remarks/>
    public zfcs_applicantNewTypeIndividualBusinessmanPlaceOfStay placeOfStay {
        get {
            return this.placeOfStayField;
        }
        set {
            this.placeOfStayField = value;
        }
    }

    /// <remarks/>
    public zfcs_applicantNewTypeIndividualBusinessmanPlaceOfStayInRegCountry placeOfStayInRegCountry {
        get {
            return this.placeOfStayInRegCountryField;
        }
        set {
            this.placeOfStayInRegCountryField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_applicantNewTypeIndividualBusinessmanPlaceOfStay {

    private string addressField;

    private string contactPhoneField;

    private string contactEMailField;

    /// <remarks/>
    public string address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }

    /// <remarks/>
    public string contactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }

    /// <remarks/>
    public string contactEMail {
        get {
            return this.contactEMailField;
        }
        set {
            this.contactEMailField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_applicantNewTypeIndividualBusinessmanPlaceOfStayInRegCountry {

    private string addressField;

    private string contactPhoneField;

    private string contactEMailField;

    /// <remarks/>
    public string address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }

    /// <remarks/>
    public string contactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }

    /// <remarks/>
    public string contactEMail {
        get {
            return this.contactEMailField;
        }
        set {
            this.contactEMailField = value;
        }
    }
}
}
