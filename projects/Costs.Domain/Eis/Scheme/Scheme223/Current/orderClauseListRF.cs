namespace Costs.Eis.Scheme.Scheme223.Current
{
    using System;
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/orderClauseList/1")]
    public partial class orderClauseDataType {
        
        private string guidField;
        
        private System.DateTime createDateTimeField;
        
        private string urlEISField;
        
        private string urlVSRZField;
        
        private string urlKisRmisField;
        
        private customerInfoType customerField;
        
        private customerInfoType blockedCustomerField;
        
        private customerInfoType placerField;
        
        private orderClauseStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private string nameField;
        
        private string registrationNumberField;
        
        private string modificationDescriptionField;
        
        private object[] itemsField;
        
        private ItemsChoiceType2[] itemsElementNameField;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private orderClauseDataTypeTypalOrderInfo typalOrderInfoField;
        
        private documentListType attachmentsField;
        
        private byte[] signatureAuthorizedBodyField;
        
        private bool competitiveIsElectronicField;
        
        private bool competitiveIsElectronicFieldSpecified;
        
        private bool applicationSupplyNeededField;
        
        private bool applicationSupplyNeededFieldSpecified;
        
        private bool publicationEPField;
        
        private bool publicationEPFieldSpecified;
        
        private int paymentPeriodField;
        
        private bool paymentPeriodFieldSpecified;
        
        private paymentInfoType1[] gwsExtendedPaymentsField;



        public string guid
        {
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
            }
        }
        
        public System.DateTime createDateTime
        {
            get
            {
                return this.createDateTimeField;
            }
            set
            {
                this.createDateTimeField = value;
            }
        }
        
        public string urlEIS
        {
            get
            {
                return this.urlEISField;
            }
            set
            {
                this.urlEISField = value;
            }
        }
        
        public string urlVSRZ
        {
            get
            {
                return this.urlVSRZField;
            }
            set
            {
                this.urlVSRZField = value;
            }
        }
        
        public string urlKisRmis
        {
            get
            {
                return this.urlKisRmisField;
            }
            set
            {
                this.urlKisRmisField = value;
            }
        }
        
        public customerInfoType customer
        {
            get
            {
                return this.customerField;
            }
            set
            {
                this.customerField = value;
            }
        }
        
        public customerInfoType blockedCustomer
        {
            get
            {
                return this.blockedCustomerField;
            }
            set
            {
                this.blockedCustomerField = value;
            }
        }
        
        public customerInfoType placer
        {
            get
            {
                return this.placerField;
            }
            set
            {
                this.placerField = value;
            }
        }
        
        public orderClauseStatusType status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified
        {
            get
            {
                return this.statusFieldSpecified;
            }
            set
            {
                this.statusFieldSpecified = value;
            }
        }
        
        public long version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified
        {
            get
            {
                return this.versionFieldSpecified;
            }
            set
            {
                this.versionFieldSpecified = value;
            }
        }
        
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
        
        public string registrationNumber
        {
            get
            {
                return this.registrationNumberField;
            }
            set
            {
                this.registrationNumberField = value;
            }
        }
        
        public string modificationDescription
        {
            get
            {
                return this.modificationDescriptionField;
            }
            set
            {
                this.modificationDescriptionField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlElementAttribute("additionalInfo", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("approveDate", typeof(System.DateTime), DataType="date")]
        [System.Xml.Serialization.XmlElementAttribute("approverName", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("contractSignProcedure", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("dateDecision", typeof(System.DateTime), DataType="date")]
        [System.Xml.Serialization.XmlElementAttribute("effectiveDate", typeof(System.DateTime), DataType="date")]
        [System.Xml.Serialization.XmlElementAttribute("extendFields", typeof(orderClauseExtendFieldValueListType))]
        [System.Xml.Serialization.XmlElementAttribute("headAgency", typeof(customerInfoType))]
        [System.Xml.Serialization.XmlElementAttribute("headAgencyLinkReason", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("headRegistrationNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("numberDecision", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("orderOfPurchase", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("planChangeDate", typeof(string), DataType="positiveInteger")]
        [System.Xml.Serialization.XmlElementAttribute("purchaseMethod", typeof(purchaseMethodType))]
        [System.Xml.Serialization.XmlElementAttribute("templateStructure", typeof(orderClauseDataTypeTemplateStructure))]
        [System.Xml.Serialization.XmlElementAttribute("templateVersion", typeof(long))]
        [System.Xml.Serialization.XmlElementAttribute("textDecision", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType2[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
            }
        }
        
        public System.DateTime publicationDateTime
        {
            get
            {
                return this.publicationDateTimeField;
            }
            set
            {
                this.publicationDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateTimeSpecified
        {
            get
            {
                return this.publicationDateTimeFieldSpecified;
            }
            set
            {
                this.publicationDateTimeFieldSpecified = value;
            }
        }
        
        public orderClauseDataTypeTypalOrderInfo typalOrderInfo
        {
            get
            {
                return this.typalOrderInfoField;
            }
            set
            {
                this.typalOrderInfoField = value;
            }
        }
        
        public documentListType attachments
        {
            get
            {
                return this.attachmentsField;
            }
            set
            {
                this.attachmentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] signatureAuthorizedBody
        {
            get
            {
                return this.signatureAuthorizedBodyField;
            }
            set
            {
                this.signatureAuthorizedBodyField = value;
            }
        }
        
        public bool competitiveIsElectronic
        {
            get
            {
                return this.competitiveIsElectronicField;
            }
            set
            {
                this.competitiveIsElectronicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool competitiveIsElectronicSpecified
        {
            get
            {
                return this.competitiveIsElectronicFieldSpecified;
            }
            set
            {
                this.competitiveIsElectronicFieldSpecified = value;
            }
        }
        
        public bool applicationSupplyNeeded
        {
            get
            {
                return this.applicationSupplyNeededField;
            }
            set
            {
                this.applicationSupplyNeededField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applicationSupplyNeededSpecified
        {
            get
            {
                return this.applicationSupplyNeededFieldSpecified;
            }
            set
            {
                this.applicationSupplyNeededFieldSpecified = value;
            }
        }
        
        public bool publicationEP
        {
            get
            {
                return this.publicationEPField;
            }
            set
            {
                this.publicationEPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationEPSpecified
        {
            get
            {
                return this.publicationEPFieldSpecified;
            }
            set
            {
                this.publicationEPFieldSpecified = value;
            }
        }
        
        public int paymentPeriod
        {
            get
            {
                return this.paymentPeriodField;
            }
            set
            {
                this.paymentPeriodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paymentPeriodSpecified
        {
            get
            {
                return this.paymentPeriodFieldSpecified;
            }
            set
            {
                this.paymentPeriodFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("paymentInfo", IsNullable=false)]
        public paymentInfoType1[] gwsExtendedPayments
        {
            get
            {
                return this.gwsExtendedPaymentsField;
            }
            set
            {
                this.gwsExtendedPaymentsField = value;
            }
        }
    }


    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/orderClauseList/1")]
    public partial class purchaseMethodType {
        
        private long purchaseMethodCodeField;
        
        private string purchaseMethodNameField;
        
        private bool digitalPurchaseField;
        
        private bool digitalPurchaseFieldSpecified;
        
        private int phasesNumberField;
        
        private bool phasesNumberFieldSpecified;
        
        private string conditionsOfUseField;
        
        private string submissionApplicationDateField;
        
        private bool workDaysField;
        
        private bool workDaysFieldSpecified;
        
        private orderClauseExtendBlockFieldType[] extendFieldsField;

        public long purchaseMethodCode {
            get {
                return this.purchaseMethodCodeField;
            }
            set {
                this.purchaseMethodCodeField = value;
            }
        }
        
        public string purchaseMethodName {
            get {
                return this.purchaseMethodNameField;
            }
            set {
                this.purchaseMethodNameField = value;
            }
        }
        
        public bool digitalPurchase {
            get {
                return this.digitalPurchaseField;
            }
            set {
                this.digitalPurchaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool digitalPurchaseSpecified {
            get {
                return this.digitalPurchaseFieldSpecified;
            }
            set {
                this.digitalPurchaseFieldSpecified = value;
            }
        }
        
        public int phasesNumber {
            get {
                return this.phasesNumberField;
            }
            set {
                this.phasesNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phasesNumberSpecified {
            get {
                return this.phasesNumberFieldSpecified;
            }
            set {
                this.phasesNumberFieldSpecified = value;
            }
        }
        
        public string conditionsOfUse {
            get {
                return this.conditionsOfUseField;
            }
            set {
                this.conditionsOfUseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string submissionApplicationDate {
            get {
                return this.submissionApplicationDateField;
            }
            set {
                this.submissionApplicationDateField = value;
            }
        }
        
        public bool workDays {
            get {
                return this.workDaysField;
            }
            set {
                this.workDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool workDaysSpecified {
            get {
                return this.workDaysFieldSpecified;
            }
            set {
                this.workDaysFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("orderClauseExtendField", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public orderClauseExtendBlockFieldType[] extendFields {
            get {
                return this.extendFieldsField;
            }
            set {
                this.extendFieldsField = value;
            }
        }
    }


    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/orderClauseList/1")]
    public partial class orderClauseDataTypeTypalOrderInfo {
        
        private string registrationNumberField;
        
        private string nameField;
        
        private string creatorNameField;
        
        private System.DateTime approveDateField;
        
        private System.DateTime termApprovalField;
        
        private bool termApprovalFieldSpecified;
        
        private string termOfContractConclusionField;
        
        private string orderOfPurchaseField;
        
        private string featuresOfParticipationSMEField;
        
        private purchaseMethodType[] purchaseMethodField;
        
        private bool competitiveIsElectronicField;
        
        private bool competitiveIsElectronicFieldSpecified;



        public string registrationNumber
        {
            get
            {
                return this.registrationNumberField;
            }
            set
            {
                this.registrationNumberField = value;
            }
        }
        
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
        
        public string creatorName
        {
            get
            {
                return this.creatorNameField;
            }
            set
            {
                this.creatorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime approveDate
        {
            get
            {
                return this.approveDateField;
            }
            set
            {
                this.approveDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime termApproval
        {
            get
            {
                return this.termApprovalField;
            }
            set
            {
                this.termApprovalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool termApprovalSpecified
        {
            get
            {
                return this.termApprovalFieldSpecified;
            }
            set
            {
                this.termApprovalFieldSpecified = value;
            }
        }
        
        public string termOfContractConclusion
        {
            get
            {
                return this.termOfContractConclusionField;
            }
            set
            {
                this.termOfContractConclusionField = value;
            }
        }
        
        public string orderOfPurchase
        {
            get
            {
                return this.orderOfPurchaseField;
            }
            set
            {
                this.orderOfPurchaseField = value;
            }
        }
        
        public string featuresOfParticipationSME
        {
            get
            {
                return this.featuresOfParticipationSMEField;
            }
            set
            {
                this.featuresOfParticipationSMEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("purchaseMethod")]
        public purchaseMethodType[] purchaseMethod
        {
            get
            {
                return this.purchaseMethodField;
            }
            set
            {
                this.purchaseMethodField = value;
            }
        }
        
        public bool competitiveIsElectronic
        {
            get
            {
                return this.competitiveIsElectronicField;
            }
            set
            {
                this.competitiveIsElectronicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool competitiveIsElectronicSpecified
        {
            get
            {
                return this.competitiveIsElectronicFieldSpecified;
            }
            set
            {
                this.competitiveIsElectronicFieldSpecified = value;
            }
        }
    }
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="paymentInfoType", Namespace="http://zakupki.gov.ru/223fz/orderClauseList/1")]
    public partial class paymentInfoType1 {
        
        private long paymentIdField;
        
        private bool paymentIdFieldSpecified;
        
        private string paymentPeriodField;
        
        private bool workDaysField;
        
        private bool workDaysFieldSpecified;
        
        private string determiningProcedureField;
        
        private gwsInfoType[] gwsInfoField;

        public long paymentId {
            get {
                return this.paymentIdField;
            }
            set {
                this.paymentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paymentIdSpecified {
            get {
                return this.paymentIdFieldSpecified;
            }
            set {
                this.paymentIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string paymentPeriod {
            get {
                return this.paymentPeriodField;
            }
            set {
                this.paymentPeriodField = value;
            }
        }
        
        public bool workDays {
            get {
                return this.workDaysField;
            }
            set {
                this.workDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool workDaysSpecified {
            get {
                return this.workDaysFieldSpecified;
            }
            set {
                this.workDaysFieldSpecified = value;
            }
        }
        
        public string determiningProcedure {
            get {
                return this.determiningProcedureField;
            }
            set {
                this.determiningProcedureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gwsInfo")]
        public gwsInfoType[] gwsInfo {
            get {
                return this.gwsInfoField;
            }
            set {
                this.gwsInfoField = value;
            }
        }
    }
}
