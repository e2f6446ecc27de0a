using System;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44 {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_complaintCancelType {

    private string complaintNumberField;

    private string regNumberField;

    private string docNumberField;

    private bool isGroupItemField;

    private bool isGroupItemFieldSpecified;

    private System.DateTime regDateField;

    private System.DateTime infoReceivingDateField;

    private bool infoReceivingDateFieldSpecified;

    private zfcs_organizationRef registrationKOField;

    private string nameField;

    private zfcs_complaintregType regTypeField;

    private bool regTypeFieldSpecified;

    private string textField;

    private zfcs_printFormType printFormField;

    private zfcs_printFormType parPrintFormField;

    private zfcs_extPrintFormType extPrintFormField;

    private zfcs_controlRegistersAttachmentType[] attachmentsField;

    private zfcs_complaintCancelTypePrintFormFields printFormFieldsField;

    private schemeVersionType schemeVersionField;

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
    public bool isGroupItem {
        get {
            return this.isGroupItemField;
        }
        set {
            this.isGroupItemField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isGroupItemSpecified {
        get {
            return this.isGroupItemFieldSpecified;
        }
        set {
            this.isGroupItemFieldSpecified = value;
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
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime infoReceivingDate {
        get {
            return this.infoReceivingDateField;
        }
        set {
            this.infoReceivingDateField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool infoReceivingDateSpecified {
        get {
            return this.infoReceivingDateFieldSpecified;
        }
        set {
            this.infoReceivingDateFieldSpecified = value;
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
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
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
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool regTypeSpecified {
        get {
            return this.regTypeFieldSpecified;
        }
        set {
            this.regTypeFieldSpecified = value;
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
    public zfcs_printFormType printForm {
        get {
            return this.printFormField;
        }
        set {
            this.printFormField = value;
        }
    }

    /// <remarks/>
    public zfcs_printFormType parPrintForm {
        get {
            return this.parPrintFormField;
        }
        set {
            this.parPrintFormField = value;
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
    public zfcs_complaintCancelTypePrintFormFields printFormFields {
        get {
            return this.printFormFieldsField;
        }
        set {
            this.printFormFieldsField = value;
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
public partial class zfcs_complaintCancelTypePrintFormFields {

    private string contractorNameField;

    private string contractorFIOField;

    private string purchaseCodeField;

    private zfcs_complaintSubjectType[] subjectsInfoField;

    private appealActionCodeType appealActionCodeField;

    private bool appealActionCodeFieldSpecified;

    private appleadActionRef appealActionInfoField;

    /// <remarks/>
    public string contractorName {
        get {
            return this.contractorNameField;
        }
        set {
            this.contractorNameField = value;
        }
    }

    /// <remarks/>
    public string contractorFIO {
        get {
            return this.contractorFIOField;
        }
        set {
            this.contractorFIOField = value;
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
    [System.Xml.Serialization.XmlArrayItemAttribute("subjectInfo", IsNullable=false)]
    public zfcs_complaintSubjectType[] subjectsInfo {
        get {
            return this.subjectsInfoField;
        }
        set {
            this.subjectsInfoField = value;
        }
    }

    /// <remarks/>
    public appealActionCodeType appealActionCode {
        get {
            return this.appealActionCodeField;
        }
        set {
            this.appealActionCodeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool appealActionCodeSpecified {
        get {
            return this.appealActionCodeFieldSpecified;
        }
        set {
            this.appealActionCodeFieldSpecified = value;
        }
    }

    /// <remarks/>
    public appleadActionRef appealActionInfo {
        get {
            return this.appealActionInfoField;
        }
        set {
            this.appealActionInfoField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/base/1")]
public partial class appleadActionRef {

    private string codeField;

    private string shortNameField;

    private string fullNameField;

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
    public string shortName {
        get {
            return this.shortNameField;
        }
        set {
            this.shortNameField = value;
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
}
}
