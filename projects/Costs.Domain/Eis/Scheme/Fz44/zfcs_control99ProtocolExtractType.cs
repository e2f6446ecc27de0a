namespace Costs.Eis.Scheme.Fz44 {
  using System.Xml.Serialization;
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
  public partial class zfcs_control99ProtocolExtractType {
    private string docNumberField;

    private string docTypeCodeField;

    private string purchaseNumberField;

    private string protocolNumberField;

    private int versionNumberField;

    private bool versionNumberFieldSpecified;

    private int editionNumberField;

    private bool editionNumberFieldSpecified;

    private long idField;

    private control99DocumentTypeEnum documentTypeField;

    private string externalIdField;

    private string refPacketUidField;

    private zfcs_control99ControlAuthorityInfoType controlAuthorityInfoField;

    private zfcs_control99ProtocolExtractTypeCommonInfo commonInfoField;

    private zfcs_control99ProtocolExtractTypePurchaseResponsibleInfo purchaseResponsibleInfoField;

    private zfcs_control99ProtocolExtractTypeLot[] protocolLotsField;

    private zfcs_control99DocLinkType documentLinkField;

    private zfcs_control99ExtPrintFormType extPrintFormField;

    private schemeVersionType schemeVersionField;

    public zfcs_control99ProtocolExtractType() {
      this.documentTypeField = control99DocumentTypeEnum.protocol;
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
    public string docTypeCode {
      get {
        return this.docTypeCodeField;
      }
      set {
        this.docTypeCodeField = value;
      }
    }

    /// <remarks/>
    public string purchaseNumber {
      get {
        return this.purchaseNumberField;
      }
      set {
        this.purchaseNumberField = value;
      }
    }

    /// <remarks/>
    public string protocolNumber {
      get {
        return this.protocolNumberField;
      }
      set {
        this.protocolNumberField = value;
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
    public zfcs_control99ControlAuthorityInfoType controlAuthorityInfo {
      get {
        return this.controlAuthorityInfoField;
      }
      set {
        this.controlAuthorityInfoField = value;
      }
    }

    /// <remarks/>
    public zfcs_control99ProtocolExtractTypeCommonInfo commonInfo {
      get {
        return this.commonInfoField;
      }
      set {
        this.commonInfoField = value;
      }
    }

    /// <remarks/>
    public zfcs_control99ProtocolExtractTypePurchaseResponsibleInfo purchaseResponsibleInfo {
      get {
        return this.purchaseResponsibleInfoField;
      }
      set {
        this.purchaseResponsibleInfoField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("lot", IsNullable=false)]
    public zfcs_control99ProtocolExtractTypeLot[] protocolLots {
      get {
        return this.protocolLotsField;
      }
      set {
        this.protocolLotsField = value;
      }
    }

    /// <remarks/>
    public zfcs_control99DocLinkType documentLink {
      get {
        return this.documentLinkField;
      }
      set {
        this.documentLinkField = value;
      }
    }

    /// <remarks/>
    public zfcs_control99ExtPrintFormType extPrintForm {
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
