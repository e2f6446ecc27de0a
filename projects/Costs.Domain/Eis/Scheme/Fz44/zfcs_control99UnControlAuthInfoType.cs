namespace Costs.Eis.Scheme.Fz44 {
  using System.Xml.Serialization;
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
  public partial class zfcs_control99UnControlAuthInfoType {
    private string regNumField;

    private string consRegistryNumField;

    private string fullNameField;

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
    public string consRegistryNum {
      get {
        return this.consRegistryNumField;
      }
      set {
        this.consRegistryNumField = value;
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
