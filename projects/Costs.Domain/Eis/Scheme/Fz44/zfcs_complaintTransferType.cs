using System;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44 {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_complaintTransferType {

    private string noticeNumberField;

    private System.DateTime publishDateField;

    private bool publishDateFieldSpecified;

    private System.DateTime noticeDateField;

    private bool noticeDateFieldSpecified;

    private string itemField;

    private ItemChoiceType56 itemElementNameField;

    private string noticeTextField;

    private string reasonTextField;

    private transferNoticeType transferTypeField;

    private zfcs_complaintTransferTypeTransferingKOInfo transferingKOInfoField;

    private zfcs_complaintTransferTypeReceivingKOInfo receivingKOInfoField;

    private attachmentType[] attachmentsInfoField;

    private printFormType printFormInfoField;

    private extPrintFormType extPrintFormInfoField;

    private schemeVersionType schemeVersionField;

    /// <remarks/>
    public string noticeNumber {
        get {
            return this.noticeNumberField;
        }
        set {
            this.noticeNumberField = value;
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
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime noticeDate {
        get {
            return this.noticeDateField;
        }
        set {
            this.noticeDateField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool noticeDateSpecified {
        get {
            return this.noticeDateFieldSpecified;
        }
        set {
            this.noticeDateFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("complaintNumber", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("registryNumber", typeof(string))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
    public string Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemChoiceType56 ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }

    /// <remarks/>
    public string noticeText {
        get {
            return this.noticeTextField;
        }
        set {
            this.noticeTextField = value;
        }
    }

    /// <remarks/>
    public string reasonText {
        get {
            return this.reasonTextField;
        }
        set {
            this.reasonTextField = value;
        }
    }

    /// <remarks/>
    public transferNoticeType transferType {
        get {
            return this.transferTypeField;
        }
        set {
            this.transferTypeField = value;
        }
    }

    /// <remarks/>
    public zfcs_complaintTransferTypeTransferingKOInfo transferingKOInfo {
        get {
            return this.transferingKOInfoField;
        }
        set {
            this.transferingKOInfoField = value;
        }
    }

    /// <remarks/>
    public zfcs_complaintTransferTypeReceivingKOInfo receivingKOInfo {
        get {
            return this.receivingKOInfoField;
        }
        set {
            this.receivingKOInfoField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("attachmentInfo", Namespace="http://zakupki.gov.ru/oos/common/1", IsNullable=false)]
    public attachmentType[] attachmentsInfo {
        get {
            return this.attachmentsInfoField;
        }
        set {
            this.attachmentsInfoField = value;
        }
    }

    /// <remarks/>
    public printFormType printFormInfo {
        get {
            return this.printFormInfoField;
        }
        set {
            this.printFormInfoField = value;
        }
    }

    /// <remarks/>
    public extPrintFormType extPrintFormInfo {
        get {
            return this.extPrintFormInfoField;
        }
        set {
            this.extPrintFormInfoField = value;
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
public partial class zfcs_complaintTransferTypeTransferingKOInfo : zfcs_organizationRef {

    private string iNNField;

    private string kPPField;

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
    public string KPP {
        get {
            return this.kPPField;
        }
        set {
            this.kPPField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public partial class zfcs_complaintTransferTypeReceivingKOInfo : zfcs_organizationRef {

    private string iNNField;

    private string kPPField;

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
    public string KPP {
        get {
            return this.kPPField;
        }
        set {
            this.kPPField = value;
        }
    }
}
}
