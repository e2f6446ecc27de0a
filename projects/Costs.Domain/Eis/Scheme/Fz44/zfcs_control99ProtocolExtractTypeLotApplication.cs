namespace Costs.Eis.Scheme.Fz44 {
  using System.Xml.Serialization;
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
  public partial class zfcs_control99ProtocolExtractTypeLotApplication {
    private short appRatingField;

    private bool appRatingFieldSpecified;

    private string winnerPriceField;

    private bool increaseWinnerInitialPriceField;

    private bool increaseWinnerInitialPriceFieldSpecified;

    /// <remarks/>
    public short appRating {
      get {
        return this.appRatingField;
      }
      set {
        this.appRatingField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool appRatingSpecified {
      get {
        return this.appRatingFieldSpecified;
      }
      set {
        this.appRatingFieldSpecified = value;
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
    public bool increaseWinnerInitialPrice {
      get {
        return this.increaseWinnerInitialPriceField;
      }
      set {
        this.increaseWinnerInitialPriceField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool increaseWinnerInitialPriceSpecified {
      get {
        return this.increaseWinnerInitialPriceFieldSpecified;
      }
      set {
        this.increaseWinnerInitialPriceFieldSpecified = value;
      }
    }
  }
}
