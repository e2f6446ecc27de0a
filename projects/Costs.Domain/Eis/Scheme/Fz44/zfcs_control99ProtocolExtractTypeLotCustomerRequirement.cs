namespace Costs.Eis.Scheme.Fz44 {
  using System.Xml.Serialization;
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
  public partial class zfcs_control99ProtocolExtractTypeLotCustomerRequirement {
    private zfcs_control99CustomerInfoType customerField;

    private string iKZField;

    private zfcs_control99ProtocolExtractTypeLotCustomerRequirementTenderPlanInfo tenderPlanInfoField;

    /// <remarks/>
    public zfcs_control99CustomerInfoType customer {
      get {
        return this.customerField;
      }
      set {
        this.customerField = value;
      }
    }

    /// <remarks/>
    public string IKZ {
      get {
        return this.iKZField;
      }
      set {
        this.iKZField = value;
      }
    }

    /// <remarks/>
    public zfcs_control99ProtocolExtractTypeLotCustomerRequirementTenderPlanInfo tenderPlanInfo {
      get {
        return this.tenderPlanInfoField;
      }
      set {
        this.tenderPlanInfoField = value;
      }
    }
  }
}
