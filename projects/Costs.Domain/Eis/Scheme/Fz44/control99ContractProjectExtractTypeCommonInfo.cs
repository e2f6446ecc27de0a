namespace Costs.Eis.Scheme.Fz44 {
  using System.Xml.Serialization;
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
  public partial class control99ContractProjectExtractTypeCommonInfo {
    private System.DateTime controlDirectionDateField;

    private placingWayRef placingWayField;

    private string subjectField;

    private string numberField;

    private string priceField;

    private currencyRef currencyField;

    private string purchaseCodeField;

    private bool isSecondParticipantField;

    private bool isSecondParticipantFieldSpecified;

    private changePriceFoundationRef changePriceFoundationField;

    private control99ContractProjectExtractTypeCommonInfoDocumentLink documentLinkField;

    private bool rightConcludeContractPriceField;

    private bool rightConcludeContractPriceFieldSpecified;

    private string appNumberField;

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
    public placingWayRef placingWay {
      get {
        return this.placingWayField;
      }
      set {
        this.placingWayField = value;
      }
    }

    /// <remarks/>
    public string subject {
      get {
        return this.subjectField;
      }
      set {
        this.subjectField = value;
      }
    }

    /// <remarks/>
    public string number {
      get {
        return this.numberField;
      }
      set {
        this.numberField = value;
      }
    }

    /// <remarks/>
    public string price {
      get {
        return this.priceField;
      }
      set {
        this.priceField = value;
      }
    }

    /// <remarks/>
    public currencyRef currency {
      get {
        return this.currencyField;
      }
      set {
        this.currencyField = value;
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
    public bool isSecondParticipant {
      get {
        return this.isSecondParticipantField;
      }
      set {
        this.isSecondParticipantField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isSecondParticipantSpecified {
      get {
        return this.isSecondParticipantFieldSpecified;
      }
      set {
        this.isSecondParticipantFieldSpecified = value;
      }
    }

    /// <remarks/>
    public changePriceFoundationRef changePriceFoundation {
      get {
        return this.changePriceFoundationField;
      }
      set {
        this.changePriceFoundationField = value;
      }
    }

    /// <remarks/>
    public control99ContractProjectExtractTypeCommonInfoDocumentLink documentLink {
      get {
        return this.documentLinkField;
      }
      set {
        this.documentLinkField = value;
      }
    }

    /// <remarks/>
    public bool rightConcludeContractPrice {
      get {
        return this.rightConcludeContractPriceField;
      }
      set {
        this.rightConcludeContractPriceField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool rightConcludeContractPriceSpecified {
      get {
        return this.rightConcludeContractPriceFieldSpecified;
      }
      set {
        this.rightConcludeContractPriceFieldSpecified = value;
      }
    }

    /// <remarks/>
    public string appNumber {
      get {
        return this.appNumberField;
      }
      set {
        this.appNumberField = value;
      }
    }
  }
}
