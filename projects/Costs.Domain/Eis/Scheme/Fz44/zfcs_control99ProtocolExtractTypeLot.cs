namespace Costs.Eis.Scheme.Fz44 {
  using System.Xml.Serialization;
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
  public partial class zfcs_control99ProtocolExtractTypeLot {
    private string lotNumberField;

    private string maxPriceField;

    private zfcs_currencyRef maxPriceCurrencyField;

    private zfcs_control99ProtocolExtractTypeLotCustomerRequirement[] customerRequirementsField;

    private string winnerPriceField;

    private zfcs_currencyRef winnerPriceCurrencyField;

    private zfcs_control99ProtocolExtractTypeLotApplication[] applicationsField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
    public string lotNumber {
      get {
        return this.lotNumberField;
      }
      set {
        this.lotNumberField = value;
      }
    }

    /// <remarks/>
    public string maxPrice {
      get {
        return this.maxPriceField;
      }
      set {
        this.maxPriceField = value;
      }
    }

    /// <remarks/>
    public zfcs_currencyRef maxPriceCurrency {
      get {
        return this.maxPriceCurrencyField;
      }
      set {
        this.maxPriceCurrencyField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirement", IsNullable=false)]
    public zfcs_control99ProtocolExtractTypeLotCustomerRequirement[] customerRequirements {
      get {
        return this.customerRequirementsField;
      }
      set {
        this.customerRequirementsField = value;
      }
    }

    /// <remarks/>
    public string winnerPrice {
      get {
        return this.winnerPriceField;
      }
      set {
        this.winnerPriceField = value;
      }
    }

    /// <remarks/>
    public zfcs_currencyRef winnerPriceCurrency {
      get {
        return this.winnerPriceCurrencyField;
      }
      set {
        this.winnerPriceCurrencyField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("application", IsNullable=false)]
    public zfcs_control99ProtocolExtractTypeLotApplication[] applications {
      get {
        return this.applicationsField;
      }
      set {
        this.applicationsField = value;
      }
    }
  }
}
