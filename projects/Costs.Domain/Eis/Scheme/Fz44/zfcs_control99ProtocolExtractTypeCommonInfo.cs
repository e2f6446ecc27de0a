namespace Costs.Eis.Scheme.Fz44 {
  using System.Xml.Serialization;
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
  public partial class zfcs_control99ProtocolExtractTypeCommonInfo {
    private System.DateTime controlDirectionDateField;

    private zfcs_placingWayType placingWayField;

    private System.DateTime signDateField;

    private zfcs_control99ProtocolTypeType protocolTypeField;

    /// <remarks/>
    public System.DateTime controlDirectionDate {
      get {
        return this.controlDirectionDateField;
      }
      set {
        this.controlDirectionDateField = value;
      }
    }

    /// <remarks/>
    public zfcs_placingWayType placingWay {
      get {
        return this.placingWayField;
      }
      set {
        this.placingWayField = value;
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
    public zfcs_control99ProtocolTypeType protocolType {
      get {
        return this.protocolTypeField;
      }
      set {
        this.protocolTypeField = value;
      }
    }
  }
}
