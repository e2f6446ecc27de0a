namespace Costs.Eis.Scheme.Scheme223.Current {
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
  public partial class nsiOktmoDataType {
    
    private string guidField;
    
    private System.DateTime changeDateTimeField;
    
    private bool changeDateTimeFieldSpecified;
    
    private System.DateTime startDateActiveField;
    
    private bool startDateActiveFieldSpecified;
    
    private System.DateTime endDateActiveField;
    
    private bool endDateActiveFieldSpecified;
    
    private businessStatusType businessStatusField;
    
    private string codeField;
    
    private string nameField;
    
    private string parentCodeField;
    
    private string okatoField;
    
    /// <remarks/>
    public string guid {
      get {
        return this.guidField;
      }
      set {
        this.guidField = value;
      }
    }
    
    /// <remarks/>
    public System.DateTime changeDateTime {
      get {
        return this.changeDateTimeField;
      }
      set {
        this.changeDateTimeField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool changeDateTimeSpecified {
      get {
        return this.changeDateTimeFieldSpecified;
      }
      set {
        this.changeDateTimeFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime startDateActive {
      get {
        return this.startDateActiveField;
      }
      set {
        this.startDateActiveField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool startDateActiveSpecified {
      get {
        return this.startDateActiveFieldSpecified;
      }
      set {
        this.startDateActiveFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime endDateActive {
      get {
        return this.endDateActiveField;
      }
      set {
        this.endDateActiveField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool endDateActiveSpecified {
      get {
        return this.endDateActiveFieldSpecified;
      }
      set {
        this.endDateActiveFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public businessStatusType businessStatus {
      get {
        return this.businessStatusField;
      }
      set {
        this.businessStatusField = value;
      }
    }
    
    /// <remarks/>
    public string code {
      get {
        return this.codeField;
      }
      set {
        this.codeField = value;
      }
    }
    
    /// <remarks/>
    public string name {
      get {
        return this.nameField;
      }
      set {
        this.nameField = value;
      }
    }
    
    /// <remarks/>
    public string parentCode {
      get {
        return this.parentCodeField;
      }
      set {
        this.parentCodeField = value;
      }
    }
    
    /// <remarks/>
    public string okato {
      get {
        return this.okatoField;
      }
      set {
        this.okatoField = value;
      }
    }
  }
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
  public partial class nsiOkfsDataType {
    
    private string guidField;
    
    private System.DateTime changeDateTimeField;
    
    private bool changeDateTimeFieldSpecified;
    
    private System.DateTime startDateActiveField;
    
    private bool startDateActiveFieldSpecified;
    
    private System.DateTime endDateActiveField;
    
    private bool endDateActiveFieldSpecified;
    
    private businessStatusType businessStatusField;
    
    private string codeField;
    
    private string nameField;
    
    private string parentCodeField;
    
    /// <remarks/>
    public string guid {
      get {
        return this.guidField;
      }
      set {
        this.guidField = value;
      }
    }
    
    /// <remarks/>
    public System.DateTime changeDateTime {
      get {
        return this.changeDateTimeField;
      }
      set {
        this.changeDateTimeField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool changeDateTimeSpecified {
      get {
        return this.changeDateTimeFieldSpecified;
      }
      set {
        this.changeDateTimeFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime startDateActive {
      get {
        return this.startDateActiveField;
      }
      set {
        this.startDateActiveField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool startDateActiveSpecified {
      get {
        return this.startDateActiveFieldSpecified;
      }
      set {
        this.startDateActiveFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime endDateActive {
      get {
        return this.endDateActiveField;
      }
      set {
        this.endDateActiveField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool endDateActiveSpecified {
      get {
        return this.endDateActiveFieldSpecified;
      }
      set {
        this.endDateActiveFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public businessStatusType businessStatus {
      get {
        return this.businessStatusField;
      }
      set {
        this.businessStatusField = value;
      }
    }
    
    /// <remarks/>
    public string code {
      get {
        return this.codeField;
      }
      set {
        this.codeField = value;
      }
    }
    
    /// <remarks/>
    public string name {
      get {
        return this.nameField;
      }
      set {
        this.nameField = value;
      }
    }
    
    /// <remarks/>
    public string parentCode {
      get {
        return this.parentCodeField;
      }
      set {
        this.parentCodeField = value;
      }
    }
  }
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
  public partial class nsiOkeiDataType {
    
    private string guidField;
    
    private System.DateTime changeDateTimeField;
    
    private bool changeDateTimeFieldSpecified;
    
    private System.DateTime startDateActiveField;
    
    private bool startDateActiveFieldSpecified;
    
    private System.DateTime endDateActiveField;
    
    private bool endDateActiveFieldSpecified;
    
    private businessStatusType businessStatusField;
    
    private string codeField;
    
    private string nameField;
    
    private string symbolField;
    
    private nsiOkeiDataTypeSection sectionField;
    
    private nsiOkeiDataTypeGroup groupField;
    
    /// <remarks/>
    public string guid {
      get {
        return this.guidField;
      }
      set {
        this.guidField = value;
      }
    }
    
    /// <remarks/>
    public System.DateTime changeDateTime {
      get {
        return this.changeDateTimeField;
      }
      set {
        this.changeDateTimeField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool changeDateTimeSpecified {
      get {
        return this.changeDateTimeFieldSpecified;
      }
      set {
        this.changeDateTimeFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime startDateActive {
      get {
        return this.startDateActiveField;
      }
      set {
        this.startDateActiveField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool startDateActiveSpecified {
      get {
        return this.startDateActiveFieldSpecified;
      }
      set {
        this.startDateActiveFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime endDateActive {
      get {
        return this.endDateActiveField;
      }
      set {
        this.endDateActiveField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool endDateActiveSpecified {
      get {
        return this.endDateActiveFieldSpecified;
      }
      set {
        this.endDateActiveFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public businessStatusType businessStatus {
      get {
        return this.businessStatusField;
      }
      set {
        this.businessStatusField = value;
      }
    }
    
    /// <remarks/>
    public string code {
      get {
        return this.codeField;
      }
      set {
        this.codeField = value;
      }
    }
    
    /// <remarks/>
    public string name {
      get {
        return this.nameField;
      }
      set {
        this.nameField = value;
      }
    }
    
    /// <remarks/>
    public string symbol {
      get {
        return this.symbolField;
      }
      set {
        this.symbolField = value;
      }
    }
    
    /// <remarks/>
    public nsiOkeiDataTypeSection section {
      get {
        return this.sectionField;
      }
      set {
        this.sectionField = value;
      }
    }
    
    /// <remarks/>
    public nsiOkeiDataTypeGroup group {
      get {
        return this.groupField;
      }
      set {
        this.groupField = value;
      }
    }
  }
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
  public partial class nsiOkpd2DataType {
    
    private string guidField;
    
    private System.DateTime changeDateTimeField;
    
    private bool changeDateTimeFieldSpecified;
    
    private businessStatusType businessStatusField;
    
    private string codeField;
    
    private string nameField;
    
    private string parentCodeField;
    
    /// <remarks/>
    public string guid {
      get {
        return this.guidField;
      }
      set {
        this.guidField = value;
      }
    }
    
    /// <remarks/>
    public System.DateTime changeDateTime {
      get {
        return this.changeDateTimeField;
      }
      set {
        this.changeDateTimeField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool changeDateTimeSpecified {
      get {
        return this.changeDateTimeFieldSpecified;
      }
      set {
        this.changeDateTimeFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public businessStatusType businessStatus {
      get {
        return this.businessStatusField;
      }
      set {
        this.businessStatusField = value;
      }
    }
    
    /// <remarks/>
    public string code {
      get {
        return this.codeField;
      }
      set {
        this.codeField = value;
      }
    }
    
    /// <remarks/>
    public string name {
      get {
        return this.nameField;
      }
      set {
        this.nameField = value;
      }
    }
    
    /// <remarks/>
    public string parentCode {
      get {
        return this.parentCodeField;
      }
      set {
        this.parentCodeField = value;
      }
    }
  }
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
  public partial class nsiOkdpDataType {
    
    private string guidField;
    
    private System.DateTime changeDateTimeField;
    
    private bool changeDateTimeFieldSpecified;
    
    private System.DateTime startDateActiveField;
    
    private bool startDateActiveFieldSpecified;
    
    private System.DateTime endDateActiveField;
    
    private bool endDateActiveFieldSpecified;
    
    private businessStatusType businessStatusField;
    
    private string codeField;
    
    private string nameField;
    
    private string parentCodeField;
    
    private string sectionField;
    
    /// <remarks/>
    public string guid {
      get {
        return this.guidField;
      }
      set {
        this.guidField = value;
      }
    }
    
    /// <remarks/>
    public System.DateTime changeDateTime {
      get {
        return this.changeDateTimeField;
      }
      set {
        this.changeDateTimeField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool changeDateTimeSpecified {
      get {
        return this.changeDateTimeFieldSpecified;
      }
      set {
        this.changeDateTimeFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime startDateActive {
      get {
        return this.startDateActiveField;
      }
      set {
        this.startDateActiveField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool startDateActiveSpecified {
      get {
        return this.startDateActiveFieldSpecified;
      }
      set {
        this.startDateActiveFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime endDateActive {
      get {
        return this.endDateActiveField;
      }
      set {
        this.endDateActiveField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool endDateActiveSpecified {
      get {
        return this.endDateActiveFieldSpecified;
      }
      set {
        this.endDateActiveFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public businessStatusType businessStatus {
      get {
        return this.businessStatusField;
      }
      set {
        this.businessStatusField = value;
      }
    }
    
    /// <remarks/>
    public string code {
      get {
        return this.codeField;
      }
      set {
        this.codeField = value;
      }
    }
    
    /// <remarks/>
    public string name {
      get {
        return this.nameField;
      }
      set {
        this.nameField = value;
      }
    }
    
    /// <remarks/>
    public string parentCode {
      get {
        return this.parentCodeField;
      }
      set {
        this.parentCodeField = value;
      }
    }
    
    /// <remarks/>
    public string section {
      get {
        return this.sectionField;
      }
      set {
        this.sectionField = value;
      }
    }
  }
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
  public partial class nsiOkatoDataType {
    
    private string guidField;
    
    private System.DateTime changeDateTimeField;
    
    private bool changeDateTimeFieldSpecified;
    
    private System.DateTime startDateActiveField;
    
    private bool startDateActiveFieldSpecified;
    
    private System.DateTime endDateActiveField;
    
    private bool endDateActiveFieldSpecified;
    
    private businessStatusType businessStatusField;
    
    private string codeField;
    
    private string nameField;
    
    private string parentCodeField;
    
    private int sectionField;
    
    /// <remarks/>
    public string guid {
      get {
        return this.guidField;
      }
      set {
        this.guidField = value;
      }
    }
    
    /// <remarks/>
    public System.DateTime changeDateTime {
      get {
        return this.changeDateTimeField;
      }
      set {
        this.changeDateTimeField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool changeDateTimeSpecified {
      get {
        return this.changeDateTimeFieldSpecified;
      }
      set {
        this.changeDateTimeFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime startDateActive {
      get {
        return this.startDateActiveField;
      }
      set {
        this.startDateActiveField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool startDateActiveSpecified {
      get {
        return this.startDateActiveFieldSpecified;
      }
      set {
        this.startDateActiveFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime endDateActive {
      get {
        return this.endDateActiveField;
      }
      set {
        this.endDateActiveField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool endDateActiveSpecified {
      get {
        return this.endDateActiveFieldSpecified;
      }
      set {
        this.endDateActiveFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public businessStatusType businessStatus {
      get {
        return this.businessStatusField;
      }
      set {
        this.businessStatusField = value;
      }
    }
    
    /// <remarks/>
    public string code {
      get {
        return this.codeField;
      }
      set {
        this.codeField = value;
      }
    }
    
    /// <remarks/>
    public string name {
      get {
        return this.nameField;
      }
      set {
        this.nameField = value;
      }
    }
    
    /// <remarks/>
    public string parentCode {
      get {
        return this.parentCodeField;
      }
      set {
        this.parentCodeField = value;
      }
    }
    
    /// <remarks/>
    public int section {
      get {
        return this.sectionField;
      }
      set {
        this.sectionField = value;
      }
    }
  }
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlanUpdatePositionDataType/1")]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchasePlanProjectUpdatePositionDataType))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchasePlanUpdatePositionDataType))]
  public partial class purchasePlanUpdatePositionBaseDataType : basePurchasePlanDataType {
    
    private purchasePlanItemDeleteType[] purchasePlanItemsDeleteField;
    
    private System.DateTime approveDateField;
    
    private bool approveDateFieldSpecified;
    
    private string registrationNumberField;
    
    private string urlVSRZField;

    private string urlKisRmisField;
    
    private string modificationDescriptionField;
    
    private documentListType attachmentsField;
    
    private bool no1352ForCustomerTill2022Field;
    
    private bool no1352ForCustomerTill2022FieldSpecified;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("purchasePlanItemDelete", IsNullable=false)]
    public purchasePlanItemDeleteType[] purchasePlanItemsDelete {
      get {
        return this.purchasePlanItemsDeleteField;
      }
      set {
        this.purchasePlanItemsDeleteField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime approveDate {
      get {
        return this.approveDateField;
      }
      set {
        this.approveDateField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool approveDateSpecified {
      get {
        return this.approveDateFieldSpecified;
      }
      set {
        this.approveDateFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public string registrationNumber {
      get {
        return this.registrationNumberField;
      }
      set {
        this.registrationNumberField = value;
      }
    }
    
    /// <remarks/>
    public string urlVSRZ {
      get {
        return this.urlVSRZField;
      }
      set {
        this.urlVSRZField = value;
      }
    }

    public string urlKisRmis {
        get {
            return this.urlKisRmisField;
        }
        set {
            this.urlKisRmisField = value;
        }
    }
    
    /// <remarks/>
    public string modificationDescription {
      get {
        return this.modificationDescriptionField;
      }
      set {
        this.modificationDescriptionField = value;
      }
    }
    
    /// <remarks/>
    public documentListType attachments {
      get {
        return this.attachmentsField;
      }
      set {
        this.attachmentsField = value;
      }
    }
    
    /// <remarks/>
    public bool no1352ForCustomerTill2022 {
      get {
        return this.no1352ForCustomerTill2022Field;
      }
      set {
        this.no1352ForCustomerTill2022Field = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool no1352ForCustomerTill2022Specified {
      get {
        return this.no1352ForCustomerTill2022FieldSpecified;
      }
      set {
        this.no1352ForCustomerTill2022FieldSpecified = value;
      }
    }
  }
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlan/1")]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchasePlanUpdatePositionBaseDataType))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchasePlanProjectUpdatePositionDataType))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchasePlanUpdatePositionDataType))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchasePlanProjectAdditionalPositionDataType))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchasePlanAdditionalPositionDataType))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchasePlanDataType))]
  public abstract partial class basePurchasePlanDataType {
    
    private string guidField;
    
    private long idField;
    
    private bool idFieldSpecified;
    
    private long infoIdField;
    
    private bool infoIdFieldSpecified;
    
    private customerInfoType customerField;
    
    private customerInfoType blockedCustomerField;
    
    private customerInfoType placerField;
    
    private planType1 planTypeField;
    
    private bool hidePurchasePlanField;
    
    private object itemField;
    
    private object item1Field;
    
    private bool isUploadCompleteField;
    
    private byte[] signatureAuthorizedBodyField;
    
    public basePurchasePlanDataType() {
      this.hidePurchasePlanField = false;
      this.isUploadCompleteField = false;
    }
    
    /// <remarks/>
    public string guid {
      get {
        return this.guidField;
      }
      set {
        this.guidField = value;
      }
    }
    
    /// <remarks/>
    public long id {
      get {
        return this.idField;
      }
      set {
        this.idField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool idSpecified {
      get {
        return this.idFieldSpecified;
      }
      set {
        this.idFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public long infoId {
      get {
        return this.infoIdField;
      }
      set {
        this.infoIdField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool infoIdSpecified {
      get {
        return this.infoIdFieldSpecified;
      }
      set {
        this.infoIdFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public customerInfoType customer {
      get {
        return this.customerField;
      }
      set {
        this.customerField = value;
      }
    }
    
    /// <remarks/>
    public customerInfoType blockedCustomer {
      get {
        return this.blockedCustomerField;
      }
      set {
        this.blockedCustomerField = value;
      }
    }
    
    /// <remarks/>
    public customerInfoType placer {
      get {
        return this.placerField;
      }
      set {
        this.placerField = value;
      }
    }
    
    /// <remarks/>
    public planType1 planType {
      get {
        return this.planTypeField;
      }
      set {
        this.planTypeField = value;
      }
    }
    
    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool hidePurchasePlan {
      get {
        return this.hidePurchasePlanField;
      }
      set {
        this.hidePurchasePlanField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("innovationPlanItems", typeof(innovationPlanItemsListType))]
    [System.Xml.Serialization.XmlElementAttribute("purchasePlanItems", typeof(purchasePlanItemsListType))]
    public object Item {
      get {
        return this.itemField;
      }
      set {
        this.itemField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("innovationPlanItemsSMB", typeof(innovationPlanItemsListType))]
    [System.Xml.Serialization.XmlElementAttribute("purchasePlanItemsSMB", typeof(purchasePlanItemsListType))]
    public object Item1 {
      get {
        return this.item1Field;
      }
      set {
        this.item1Field = value;
      }
    }
    
    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool isUploadComplete {
      get {
        return this.isUploadCompleteField;
      }
      set {
        this.isUploadCompleteField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
    public byte[] signatureAuthorizedBody {
      get {
        return this.signatureAuthorizedBodyField;
      }
      set {
        this.signatureAuthorizedBodyField = value;
      }
    }
  }
}
