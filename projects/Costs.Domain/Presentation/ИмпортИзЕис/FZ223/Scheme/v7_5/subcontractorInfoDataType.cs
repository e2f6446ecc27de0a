namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5
{
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public partial class subcontractorInfoDataType {
        
        private string guidField;
        
        private string registrationNumberField;
        
        private string urlOOSField;
        
        private string urlVSRZField;
        
        private string startExecutionTermField;
        
        private string endExecutionTermField;
        
        private System.DateTime createDateTimeField;
        
        private customerInfoType customerField;
        
        private customerInfoType placerField;
        
        private System.DateTime publicationDateField;
        
        private bool publicationDateFieldSpecified;
        
        private contractStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private string modificationDescriptionField;
        
        private string additionalInfoField;
        
        private string contractRegNumberField;
        
        private subcontractorInfoDataTypeContractInfo contractInfoField;
        
        private string nameField;
        
        private System.DateTime contractDateField;
        
        private string contractSubjectField;
        
        private decimal priceField;
        
        private decimal rubPriceField;
        
        private bool rubPriceFieldSpecified;
        
        private decimal exchangeRateField;
        
        private bool exchangeRateFieldSpecified;
        
        private currencyType currencyField;
        
        private System.DateTime startExecutionDateField;
        
        private bool startExecutionDateFieldSpecified;
        
        private System.DateTime endExecutionDateField;
        
        private bool endExecutionDateFieldSpecified;
        
        private supplierMainType[] subcontractorField;
        
        private positionType[] contractPositionsField;
        
        private documentListType attachmentsField;
        
        private bool hasOkpdAndOkdpRowsField;
        
        private bool hasOkpdAndOkdpRowsFieldSpecified;
        
        private bool hasOkpd2RowsField;
        
        private bool hasOkpd2RowsFieldSpecified;
        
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
        public string registrationNumber {
            get {
                return this.registrationNumberField;
            }
            set {
                this.registrationNumberField = value;
            }
        }
        
        /// <remarks/>
        public string urlOOS {
            get {
                return this.urlOOSField;
            }
            set {
                this.urlOOSField = value;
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
        
        /// <remarks/>
        public string startExecutionTerm {
            get {
                return this.startExecutionTermField;
            }
            set {
                this.startExecutionTermField = value;
            }
        }
        
        /// <remarks/>
        public string endExecutionTerm {
            get {
                return this.endExecutionTermField;
            }
            set {
                this.endExecutionTermField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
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
        public customerInfoType placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime publicationDate {
            get {
                return this.publicationDateField;
            }
            set {
                this.publicationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateSpecified {
            get {
                return this.publicationDateFieldSpecified;
            }
            set {
                this.publicationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public contractStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified {
            get {
                return this.versionFieldSpecified;
            }
            set {
                this.versionFieldSpecified = value;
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
        public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
            }
        }
        
        /// <remarks/>
        public string contractRegNumber {
            get {
                return this.contractRegNumberField;
            }
            set {
                this.contractRegNumberField = value;
            }
        }
        
        /// <remarks/>
        public subcontractorInfoDataTypeContractInfo contractInfo {
            get {
                return this.contractInfoField;
            }
            set {
                this.contractInfoField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime contractDate {
            get {
                return this.contractDateField;
            }
            set {
                this.contractDateField = value;
            }
        }
        
        /// <remarks/>
        public string contractSubject {
            get {
                return this.contractSubjectField;
            }
            set {
                this.contractSubjectField = value;
            }
        }
        
        /// <remarks/>
        public decimal price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public decimal rubPrice {
            get {
                return this.rubPriceField;
            }
            set {
                this.rubPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rubPriceSpecified {
            get {
                return this.rubPriceFieldSpecified;
            }
            set {
                this.rubPriceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal exchangeRate {
            get {
                return this.exchangeRateField;
            }
            set {
                this.exchangeRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exchangeRateSpecified {
            get {
                return this.exchangeRateFieldSpecified;
            }
            set {
                this.exchangeRateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public currencyType currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime startExecutionDate {
            get {
                return this.startExecutionDateField;
            }
            set {
                this.startExecutionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startExecutionDateSpecified {
            get {
                return this.startExecutionDateFieldSpecified;
            }
            set {
                this.startExecutionDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime endExecutionDate {
            get {
                return this.endExecutionDateField;
            }
            set {
                this.endExecutionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endExecutionDateSpecified {
            get {
                return this.endExecutionDateFieldSpecified;
            }
            set {
                this.endExecutionDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("subcontractor")]
        public supplierMainType[] subcontractor {
            get {
                return this.subcontractorField;
            }
            set {
                this.subcontractorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("contractPosition", IsNullable=false)]
        public positionType[] contractPositions {
            get {
                return this.contractPositionsField;
            }
            set {
                this.contractPositionsField = value;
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
        public bool hasOkpdAndOkdpRows {
            get {
                return this.hasOkpdAndOkdpRowsField;
            }
            set {
                this.hasOkpdAndOkdpRowsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasOkpdAndOkdpRowsSpecified {
            get {
                return this.hasOkpdAndOkdpRowsFieldSpecified;
            }
            set {
                this.hasOkpdAndOkdpRowsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool hasOkpd2Rows {
            get {
                return this.hasOkpd2RowsField;
            }
            set {
                this.hasOkpd2RowsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasOkpd2RowsSpecified {
            get {
                return this.hasOkpd2RowsFieldSpecified;
            }
            set {
                this.hasOkpd2RowsFieldSpecified = value;
            }
        }
    }
}
