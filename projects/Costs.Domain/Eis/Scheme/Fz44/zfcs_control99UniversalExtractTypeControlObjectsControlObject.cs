namespace Costs.Eis.Scheme.Fz44 {
  using System.Xml.Serialization;
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
  public partial class zfcs_control99UniversalExtractTypeControlObjectsControlObject {
    private bool isSenderField;

    private zfcs_controlObjectRef controlObjectTypeField;

    private string regNumberField;

    private int versionNumberField;

    private bool versionNumberFieldSpecified;

    private int editionNumberField;

    private bool editionNumberFieldSpecified;

    private long idField;

    private string externalIdField;

    private string refPacketUidField;

    private string entityGuidField;

    private string bODORSKPIdField;

    private string docNumberField;

    private string purchaseCodeField;

    private string contractSubjectField;

    private string sumField;

    private System.DateTime signDateField;

    private zfcs_control99UniversalExtractTypeControlObjectsControlObjectDocumentUrl[] documentUrlsField;

    private zfcs_control99ExtPrintFormType extPrintFormField;

    private zfcs_control99RiskInfoType[] risksInfoField;

    /// <remarks/>
    public bool isSender {
      get {
        return this.isSenderField;
      }
      set {
        this.isSenderField = value;
      }
    }

    /// <remarks/>
    public zfcs_controlObjectRef controlObjectType {
      get {
        return this.controlObjectTypeField;
      }
      set {
        this.controlObjectTypeField = value;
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
    public string entityGuid {
      get {
        return this.entityGuidField;
      }
      set {
        this.entityGuidField = value;
      }
    }

    /// <remarks/>
    public string BODORSKPId {
      get {
        return this.bODORSKPIdField;
      }
      set {
        this.bODORSKPIdField = value;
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
    public string purchaseCode {
      get {
        return this.purchaseCodeField;
      }
      set {
        this.purchaseCodeField = value;
      }
    }

    /// <remarks/>
    public string contractSubject {
      get {
        return this.contractSubjectField;
      }
      set {
        this.contractSubjectField = value;
      }
    }

    /// <remarks/>
    public string sum {
      get {
        return this.sumField;
      }
      set {
        this.sumField = value;
      }
    }

    /// <remarks/>
    public System.DateTime signDate {
      get {
        return this.signDateField;
      }
      set {
        this.signDateField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("documentUrl", IsNullable=false)]
    public zfcs_control99UniversalExtractTypeControlObjectsControlObjectDocumentUrl[] documentUrls {
      get {
        return this.documentUrlsField;
      }
      set {
        this.documentUrlsField = value;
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
    [System.Xml.Serialization.XmlArrayItemAttribute("riskInfo", IsNullable=false)]
    public zfcs_control99RiskInfoType[] risksInfo {
      get {
        return this.risksInfoField;
      }
      set {
        this.risksInfoField = value;
      }
    }
  }
}
