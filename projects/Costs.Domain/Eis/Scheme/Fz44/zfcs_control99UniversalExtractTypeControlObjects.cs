namespace Costs.Eis.Scheme.Fz44 {
  using System.Xml.Serialization;
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
  public partial class zfcs_control99UniversalExtractTypeControlObjects {
    private zfcs_controlObjectRef controlObjectsTypeField;

    private zfcs_control99UnControlAuthInfoType controlAuthorityInfoField;

    private zfcs_control99UnPurchaseResponsInfoType purchaseResponsibleInfoField;

    private zfcs_control99UnCustomerInfoType customerField;

    private zfcs_control99UniversalExtractTypeControlObjectsControlObject[] controlObjectField;

    private zfcs_control99ParamType[] paramsField;

    private bool isHiddenField;

    private bool isHiddenFieldSpecified;

    public zfcs_control99UniversalExtractTypeControlObjects() {
      this.isHiddenField = true;
    }

    /// <remarks/>
    public zfcs_controlObjectRef controlObjectsType {
      get {
        return this.controlObjectsTypeField;
      }
      set {
        this.controlObjectsTypeField = value;
      }
    }

    /// <remarks/>
    public zfcs_control99UnControlAuthInfoType controlAuthorityInfo {
      get {
        return this.controlAuthorityInfoField;
      }
      set {
        this.controlAuthorityInfoField = value;
      }
    }

    /// <remarks/>
    public zfcs_control99UnPurchaseResponsInfoType purchaseResponsibleInfo {
      get {
        return this.purchaseResponsibleInfoField;
      }
      set {
        this.purchaseResponsibleInfoField = value;
      }
    }

    /// <remarks/>
    public zfcs_control99UnCustomerInfoType customer {
      get {
        return this.customerField;
      }
      set {
        this.customerField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("controlObject")]
    public zfcs_control99UniversalExtractTypeControlObjectsControlObject[] controlObject {
      get {
        return this.controlObjectField;
      }
      set {
        this.controlObjectField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("param", IsNullable=false)]
    public zfcs_control99ParamType[] @params {
      get {
        return this.paramsField;
      }
      set {
        this.paramsField = value;
      }
    }

    /// <remarks/>
    public bool isHidden {
      get {
        return this.isHiddenField;
      }
      set {
        this.isHiddenField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isHiddenSpecified {
      get {
        return this.isHiddenFieldSpecified;
      }
      set {
        this.isHiddenFieldSpecified = value;
      }
    }
  }
}
