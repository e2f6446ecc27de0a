namespace Costs.Eis.Scheme.Fz44 {
  using System.Xml.Serialization;
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
  public partial class control99ContractProjectExtractType {
    private string regNumField;

    private int versionNumberField;

    private bool versionNumberFieldSpecified;

    private int editionNumberField;

    private bool editionNumberFieldSpecified;

    private long idField;

    private long sIdField;

    private bool sIdFieldSpecified;

    private control99ContractProjectExtractTypeSIdInfo sIdInfoField;

    private control99DocumentTypeEnum documentTypeField;

    private string externalIdField;

    private string refPacketUidField;

    private control99ControlAuthorityInfoType controlAuthorityInfoField;

    private control99ContractProjectExtractTypeCommonInfo commonInfoField;

    private control99ContractProjectExtractTypeCustomerInfo customerInfoField;

    private control99ContractProjectExtractTypePlacerInfo placerInfoField;

    private control99ContractProjectExtractTypePurchaseInfo purchaseInfoField;

    private contractProjectFileType[] contractProjectFilesInfoField;

    private control99ContractProjectExtractTypeChangeInfo changeInfoField;

    private attachmentType printFormField;

    private extPrintFormType extPrintFormField;

    private schemeVersionType schemeVersionField;

    /// <remarks/>
    public string regNum {
      get {
        return this.regNumField;
      }
      set {
        this.regNumField = value;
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
    public int editionNumber {
      get {
        return this.editionNumberField;
      }
      set {
        this.editionNumberField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool editionNumberSpecified {
      get {
        return this.editionNumberFieldSpecified;
      }
      set {
        this.editionNumberFieldSpecified = value;
      }
    }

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
    public long sId {
      get {
        return this.sIdField;
      }
      set {
        this.sIdField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool sIdSpecified {
      get {
        return this.sIdFieldSpecified;
      }
      set {
        this.sIdFieldSpecified = value;
      }
    }

    /// <remarks/>
    public control99ContractProjectExtractTypeSIdInfo sIdInfo {
      get {
        return this.sIdInfoField;
      }
      set {
        this.sIdInfoField = value;
      }
    }

    /// <remarks/>
    public control99DocumentTypeEnum documentType {
      get {
        return this.documentTypeField;
      }
      set {
        this.documentTypeField = value;
      }
    }

    /// <remarks/>
    public string externalId {
      get {
        return this.externalIdField;
      }
      set {
        this.externalIdField = value;
      }
    }

    /// <remarks/>
    public string refPacketUid {
      get {
        return this.refPacketUidField;
      }
      set {
        this.refPacketUidField = value;
      }
    }

    /// <remarks/>
    public control99ControlAuthorityInfoType controlAuthorityInfo {
      get {
        return this.controlAuthorityInfoField;
      }
      set {
        this.controlAuthorityInfoField = value;
      }
    }

    /// <remarks/>
    public control99ContractProjectExtractTypeCommonInfo commonInfo {
      get {
        return this.commonInfoField;
      }
      set {
        this.commonInfoField = value;
      }
    }

    /// <remarks/>
    public control99ContractProjectExtractTypeCustomerInfo customerInfo {
      get {
        return this.customerInfoField;
      }
      set {
        this.customerInfoField = value;
      }
    }

    /// <remarks/>
    public control99ContractProjectExtractTypePlacerInfo placerInfo {
      get {
        return this.placerInfoField;
      }
      set {
        this.placerInfoField = value;
      }
    }

    /// <remarks/>
    public control99ContractProjectExtractTypePurchaseInfo purchaseInfo {
      get {
        return this.purchaseInfoField;
      }
      set {
        this.purchaseInfoField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("contractProjectFileInfo", IsNullable=false)]
    public contractProjectFileType[] contractProjectFilesInfo {
      get {
        return this.contractProjectFilesInfoField;
      }
      set {
        this.contractProjectFilesInfoField = value;
      }
    }

    /// <remarks/>
    public control99ContractProjectExtractTypeChangeInfo changeInfo {
      get {
        return this.changeInfoField;
      }
      set {
        this.changeInfoField = value;
      }
    }

    /// <remarks/>
    public attachmentType printForm {
      get {
        return this.printFormField;
      }
      set {
        this.printFormField = value;
      }
    }

    /// <remarks/>
    public extPrintFormType extPrintForm {
      get {
        return this.extPrintFormField;
      }
      set {
        this.extPrintFormField = value;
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
}
