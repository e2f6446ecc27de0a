namespace Costs.Eis.Scheme.Scheme223.Current {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public partial class nsiCustomerRegistryExtractItemType {
        
        private string innField;
        
        private string kppField;
        
        private string ogrnField;
        
        private string subjectRFField;
        
        private string organizationCodeField;
        
        private System.DateTime createDateField;
        
        private System.DateTime lastUpdateDateField;
        
        private bool actualField;
        
        private bool testCustomerField;
        
        private bool testCustomerFieldSpecified;
        
        public string inn {
            get {
                return this.innField;
            }
            set {
                this.innField = value;
            }
        }
        
        public string kpp {
            get {
                return this.kppField;
            }
            set {
                this.kppField = value;
            }
        }
        
        public string ogrn {
            get {
                return this.ogrnField;
            }
            set {
                this.ogrnField = value;
            }
        }
        
        public string subjectRF {
            get {
                return this.subjectRFField;
            }
            set {
                this.subjectRFField = value;
            }
        }
        
        public string organizationCode {
            get {
                return this.organizationCodeField;
            }
            set {
                this.organizationCodeField = value;
            }
        }
        
        public System.DateTime createDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        public System.DateTime lastUpdateDate {
            get {
                return this.lastUpdateDateField;
            }
            set {
                this.lastUpdateDateField = value;
            }
        }
        
        public bool actual {
            get {
                return this.actualField;
            }
            set {
                this.actualField = value;
            }
        }
        
        public bool testCustomer {
            get {
                return this.testCustomerField;
            }
            set {
                this.testCustomerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool testCustomerSpecified {
            get {
                return this.testCustomerFieldSpecified;
            }
            set {
                this.testCustomerFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public partial class nsiDocumentTypes223ItemType {
        
        private string documentTypeField;
        
        private string subsystemField;
        
        private string documentNameField;
        
        private bool distributedPubliclyField;
        
        private bool actualField;
        
        private System.DateTime createDateField;
        
        private System.DateTime lastUpdateDateField;
        
        public string documentType {
            get {
                return this.documentTypeField;
            }
            set {
                this.documentTypeField = value;
            }
        }
        
        public string subsystem {
            get {
                return this.subsystemField;
            }
            set {
                this.subsystemField = value;
            }
        }
        
        public string documentName {
            get {
                return this.documentNameField;
            }
            set {
                this.documentNameField = value;
            }
        }
        
        public bool distributedPublicly {
            get {
                return this.distributedPubliclyField;
            }
            set {
                this.distributedPubliclyField = value;
            }
        }
        
        public bool actual {
            get {
                return this.actualField;
            }
            set {
                this.actualField = value;
            }
        }
        
        public System.DateTime createDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        public System.DateTime lastUpdateDate {
            get {
                return this.lastUpdateDateField;
            }
            set {
                this.lastUpdateDateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/guarantee/1")]
    public partial class bankGuaranteeRefusalBodyType {
        
        private bankGuaranteeRefusalBodyTypeSchemeVersion schemeVersionField;
        
        private string guidField;
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private string externalIdField;
        
        private string regNumberField;
        
        private string docNumberField;
        
        private int versionNumberField;
        
        private bool versionNumberFieldSpecified;
        
        private System.DateTime docPublishDateField;
        
        private bool docPublishDateFieldSpecified;
        
        private bank bankField;
        
        private supplierInfo supplierInfoField;
        
        private guarantee guaranteeField;
        
        private string hrefField;
        
        private printForm printFormField;
        
        private refusalInfo refusalInfoField;
        
        private placer placerField;
        
        private string modificaitonInfoField;
        
        private string reasonField;
        
        private string itemField;
        
        private ItemChoiceType8 itemElementNameField;
        
        private documentListType attachmentsField;
        
        public bankGuaranteeRefusalBodyTypeSchemeVersion schemeVersion {
            get {
                return this.schemeVersionField;
            }
            set {
                this.schemeVersionField = value;
            }
        }
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        public string externalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }
        
        public string regNumber {
            get {
                return this.regNumberField;
            }
            set {
                this.regNumberField = value;
            }
        }
        
        public string docNumber {
            get {
                return this.docNumberField;
            }
            set {
                this.docNumberField = value;
            }
        }
        
        public int versionNumber {
            get {
                return this.versionNumberField;
            }
            set {
                this.versionNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionNumberSpecified {
            get {
                return this.versionNumberFieldSpecified;
            }
            set {
                this.versionNumberFieldSpecified = value;
            }
        }
        
        public System.DateTime docPublishDate {
            get {
                return this.docPublishDateField;
            }
            set {
                this.docPublishDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool docPublishDateSpecified {
            get {
                return this.docPublishDateFieldSpecified;
            }
            set {
                this.docPublishDateFieldSpecified = value;
            }
        }
        
        public bank bank {
            get {
                return this.bankField;
            }
            set {
                this.bankField = value;
            }
        }
        
        public supplierInfo supplierInfo {
            get {
                return this.supplierInfoField;
            }
            set {
                this.supplierInfoField = value;
            }
        }
        
        public guarantee guarantee {
            get {
                return this.guaranteeField;
            }
            set {
                this.guaranteeField = value;
            }
        }
        
        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }
        
        public printForm printForm {
            get {
                return this.printFormField;
            }
            set {
                this.printFormField = value;
            }
        }
        
        public refusalInfo refusalInfo {
            get {
                return this.refusalInfoField;
            }
            set {
                this.refusalInfoField = value;
            }
        }
        
        public placer placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
            }
        }
        
        public string modificaitonInfo {
            get {
                return this.modificaitonInfoField;
            }
            set {
                this.modificaitonInfoField = value;
            }
        }
        
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("urlKisRmis", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("urlVSRZ", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType8 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        public documentListType attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/guarantee/1")]
    public partial class bank {
        
        private string regNumField;
        
        private string consRegistryNumField;
        
        private string fullNameField;
        
        private string postAddressField;
        
        private string factAddressField;
        
        private string iNNField;
        
        private string kPPField;
        
        private string locationField;
        
        private legalForm legalFormField;
        
        private subjectRF subjectRFField;
        
        private OKTMO oKTMOField;
        
        private System.DateTime registrationDateField;
        
        private bool registrationDateFieldSpecified;
        
        private string iKUField;
        
        private string bIKField;
        
        public string regNum {
            get {
                return this.regNumField;
            }
            set {
                this.regNumField = value;
            }
        }
        
        public string consRegistryNum {
            get {
                return this.consRegistryNumField;
            }
            set {
                this.consRegistryNumField = value;
            }
        }
        
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        public string postAddress {
            get {
                return this.postAddressField;
            }
            set {
                this.postAddressField = value;
            }
        }
        
        public string factAddress {
            get {
                return this.factAddressField;
            }
            set {
                this.factAddressField = value;
            }
        }
        
        public string INN {
            get {
                return this.iNNField;
            }
            set {
                this.iNNField = value;
            }
        }
        
        public string KPP {
            get {
                return this.kPPField;
            }
            set {
                this.kPPField = value;
            }
        }
        
        public string location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        public legalForm legalForm {
            get {
                return this.legalFormField;
            }
            set {
                this.legalFormField = value;
            }
        }
        
        public subjectRF subjectRF {
            get {
                return this.subjectRFField;
            }
            set {
                this.subjectRFField = value;
            }
        }
        
        public OKTMO OKTMO {
            get {
                return this.oKTMOField;
            }
            set {
                this.oKTMOField = value;
            }
        }
        
        public System.DateTime registrationDate {
            get {
                return this.registrationDateField;
            }
            set {
                this.registrationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registrationDateSpecified {
            get {
                return this.registrationDateFieldSpecified;
            }
            set {
                this.registrationDateFieldSpecified = value;
            }
        }
        
        public string IKU {
            get {
                return this.iKUField;
            }
            set {
                this.iKUField = value;
            }
        }
        
        public string BIK {
            get {
                return this.bIKField;
            }
            set {
                this.bIKField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/guarantee/1")]
    public partial class supplierInfo {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("individualPersonForeignState", typeof(individualPersonForeignState))]
        [System.Xml.Serialization.XmlElementAttribute("individualPersonRF", typeof(individualPersonRF))]
        [System.Xml.Serialization.XmlElementAttribute("legalEntityForeignState", typeof(legalEntityForeignState))]
        [System.Xml.Serialization.XmlElementAttribute("legalEntityRF", typeof(legalEntityRF))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/guarantee/1")]
    public partial class placeOfStayInRF {
        
        private subjectRF subjectRFField;
        
        private OKATO oKATOField;
        
        private OKTMO oKTMOField;
        
        private string addressField;
        
        public subjectRF subjectRF {
            get {
                return this.subjectRFField;
            }
            set {
                this.subjectRFField = value;
            }
        }
        
        public OKATO OKATO {
            get {
                return this.oKATOField;
            }
            set {
                this.oKATOField = value;
            }
        }
        
        public OKTMO OKTMO {
            get {
                return this.oKTMOField;
            }
            set {
                this.oKTMOField = value;
            }
        }
        
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/guarantee/1")]
    public partial class legalEntityRF {
        
        private legalForm legalFormField;
        
        private string fullNameField;
        
        private string shortNameField;
        
        private string iNNField;
        
        private string kPPField;
        
        private string oGRNField;
        
        private System.DateTime registrationDateField;
        
        private subjectRF subjectRFField;
        
        private OKATO oKATOField;
        
        private OKTMO oKTMOField;
        
        private string addressField;
        
        public legalForm legalForm {
            get {
                return this.legalFormField;
            }
            set {
                this.legalFormField = value;
            }
        }
        
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        public string shortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }
        
        public string INN {
            get {
                return this.iNNField;
            }
            set {
                this.iNNField = value;
            }
        }
        
        public string KPP {
            get {
                return this.kPPField;
            }
            set {
                this.kPPField = value;
            }
        }
        
        public string OGRN {
            get {
                return this.oGRNField;
            }
            set {
                this.oGRNField = value;
            }
        }
        
        public System.DateTime registrationDate {
            get {
                return this.registrationDateField;
            }
            set {
                this.registrationDateField = value;
            }
        }
        
        public subjectRF subjectRF {
            get {
                return this.subjectRFField;
            }
            set {
                this.subjectRFField = value;
            }
        }
        
        public OKATO OKATO {
            get {
                return this.oKATOField;
            }
            set {
                this.oKATOField = value;
            }
        }
        
        public OKTMO OKTMO {
            get {
                return this.oKTMOField;
            }
            set {
                this.oKTMOField = value;
            }
        }
        
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/guarantee/1")]
    public partial class guarantee {
        
        private purchaseRequest223Ensure itemField;
        
        private customer customerField;
        
        private purchaseCodes purchaseCodesField;
        
        private System.DateTime guaranteeDateField;
        
        private System.DateTime guaranteeGrantDateField;
        
        private System.DateTime guaranteePublishDateField;
        
        private bool guaranteePublishDateFieldSpecified;
        
        private string creditOrgNumberField;
        
        private System.DateTime expiredDateField;
        
        private string guaranteeAmountField;
        
        private currencyType currencyField;
        
        private System.DateTime entryForceDateField;
        
        private bool entryForceDateFieldSpecified;
        
        private string procedureField;
        
        private string guaranteeAmountRURField;
        
        private decimal currencyRateField;
        
        private bool currencyRateFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("purchaseRequest223Ensure")]
        public purchaseRequest223Ensure Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public customer customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        public purchaseCodes purchaseCodes {
            get {
                return this.purchaseCodesField;
            }
            set {
                this.purchaseCodesField = value;
            }
        }
        
        public System.DateTime guaranteeDate {
            get {
                return this.guaranteeDateField;
            }
            set {
                this.guaranteeDateField = value;
            }
        }
        
        public System.DateTime guaranteeGrantDate {
            get {
                return this.guaranteeGrantDateField;
            }
            set {
                this.guaranteeGrantDateField = value;
            }
        }
        
        public System.DateTime guaranteePublishDate {
            get {
                return this.guaranteePublishDateField;
            }
            set {
                this.guaranteePublishDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool guaranteePublishDateSpecified {
            get {
                return this.guaranteePublishDateFieldSpecified;
            }
            set {
                this.guaranteePublishDateFieldSpecified = value;
            }
        }
        
        public string creditOrgNumber {
            get {
                return this.creditOrgNumberField;
            }
            set {
                this.creditOrgNumberField = value;
            }
        }
        
        public System.DateTime expiredDate {
            get {
                return this.expiredDateField;
            }
            set {
                this.expiredDateField = value;
            }
        }
        
        public string guaranteeAmount {
            get {
                return this.guaranteeAmountField;
            }
            set {
                this.guaranteeAmountField = value;
            }
        }
        
        public currencyType currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public System.DateTime entryForceDate {
            get {
                return this.entryForceDateField;
            }
            set {
                this.entryForceDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entryForceDateSpecified {
            get {
                return this.entryForceDateFieldSpecified;
            }
            set {
                this.entryForceDateFieldSpecified = value;
            }
        }
        
        public string procedure {
            get {
                return this.procedureField;
            }
            set {
                this.procedureField = value;
            }
        }
        
        public string guaranteeAmountRUR {
            get {
                return this.guaranteeAmountRURField;
            }
            set {
                this.guaranteeAmountRURField = value;
            }
        }
        
        public decimal currencyRate {
            get {
                return this.currencyRateField;
            }
            set {
                this.currencyRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currencyRateSpecified {
            get {
                return this.currencyRateFieldSpecified;
            }
            set {
                this.currencyRateFieldSpecified = value;
            }
        }
    }
}
