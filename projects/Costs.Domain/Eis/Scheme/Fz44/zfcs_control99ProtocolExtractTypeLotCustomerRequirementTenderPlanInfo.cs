namespace Costs.Eis.Scheme.Fz44 {
  using System.Xml.Serialization;
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
  public partial class zfcs_control99ProtocolExtractTypeLotCustomerRequirementTenderPlanInfo {
    private string plan2017NumberField;

    private string position2017NumberField;

    /// <remarks/>
    public string plan2017Number {
      get {
        return this.plan2017NumberField;
      }
      set {
        this.plan2017NumberField = value;
      }
    }

    /// <remarks/>
    public string position2017Number {
      get {
        return this.position2017NumberField;
      }
      set {
        this.position2017NumberField = value;
      }
    }
  }
}
