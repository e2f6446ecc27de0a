namespace Costs.Eis.Scheme.Fz44 {
  using System.Xml.Serialization;
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
  public partial class zfcs_control99UniversalExtractTypeControlObjectsControlObjectDocumentUrl {
    private zfcs_control99UrlType urlTypeField;

    private string urlTextField;

    private string fileDescriptionField;

    /// <remarks/>
    public zfcs_control99UrlType urlType {
      get {
        return this.urlTypeField;
      }
      set {
        this.urlTypeField = value;
      }
    }

    /// <remarks/>
    public string urlText {
      get {
        return this.urlTextField;
      }
      set {
        this.urlTextField = value;
      }
    }

    /// <remarks/>
    public string fileDescription {
      get {
        return this.fileDescriptionField;
      }
      set {
        this.fileDescriptionField = value;
      }
    }
  }
}
