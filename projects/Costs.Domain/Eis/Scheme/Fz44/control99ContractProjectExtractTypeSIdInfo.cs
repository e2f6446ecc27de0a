namespace Costs.Eis.Scheme.Fz44 {
  using System.Xml.Serialization;
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
  public partial class control99ContractProjectExtractTypeSIdInfo {
    private long itemField;

    private ItemChoiceType67 itemElementNameField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("noticeComplianceSId", typeof(long))]
    [System.Xml.Serialization.XmlElementAttribute("protocolMismatchSId", typeof(long))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
    public long Item {
      get {
        return this.itemField;
      }
      set {
        this.itemField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemChoiceType67 ItemElementName {
      get {
        return this.itemElementNameField;
      }
      set {
        this.itemElementNameField = value;
      }
    }
  }
}
