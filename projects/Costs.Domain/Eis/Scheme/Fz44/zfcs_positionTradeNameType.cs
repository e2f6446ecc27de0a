namespace Costs.Eis.Scheme.Fz44 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_positionTradeNameType {
        
        private string positionTradeNameCodeField;
        
        private string positionTradeNameExternalCodeField;
        
        private string positionTradeNameHashField;
        
        private string drugCodeField;
        
        private string mNNNormNameField;
        
        private string dosageNormNameField;
        
        private string medicamentalFormNormNameField;
        
        private bool isDosedField;
        
        private bool isDosedFieldSpecified;
        
        private bool isZHNVLPField;
        
        private bool isZHNVLPFieldSpecified;
        
        private bool isNarcoticField;
        
        private bool isNarcoticFieldSpecified;
        
        private string convField;
        
        private zfcs_positionTradeNameTypeTradeInfo tradeInfoField;
        
        private zfcs_positionTradeNameTypePackagingsInfo packagingsInfoField;
        
        private decimal consumerTotalField;
        
        private bool consumerTotalFieldSpecified;
        
        private zfcs_positionTradeNameTypeMassVolume massVolumeField;
        
        private string completenessField;

        private zfcs_positionTradeNameTypeOwner ownerField;

        private string certificateNumberField;
        
        private System.DateTime certificateDateField;
        
        private System.DateTime certificateUpdateDateField;
        
        private bool certificateUpdateDateFieldSpecified;
        
        private System.DateTime certificateReceiptDateField;
        
        private bool certificateReceiptDateFieldSpecified;
        
        private System.DateTime certificateEndDateField;
        
        private bool certificateEndDateFieldSpecified;
        
        private string barcodeField;
        
        private zfcs_positionTradeNameTypeManufacturerInfo manufacturerInfoField;
        
        private zfcs_positionTradeNameTypePriceInfo[] pricesInfoField;
        
        private zfcs_positionTradeNameTypeLimPriceInfo[] limPricesInfoField;
        
        private System.DateTime createDateField;
        
        private System.DateTime startDateField;
        
        private System.DateTime endDateField;
        
        private bool endDateFieldSpecified;
        
        private string reasonEndField;
        
        private System.DateTime changeDateField;
        
        private bool actualField;
        
        private System.DateTime lastChangeDateField;
        
        private bool lastChangeDateFieldSpecified;
        
        private string[] descendantInfoField;
        
        private zfcs_positionTradeNameTypeAncestorListInfo[] ancestorsListInfoField;

        private zfcs_positionTradeNameTypeInvalidationData[] invalidationDataListInfoField;

        /// <remarks/>
        public string positionTradeNameCode {
            get {
                return this.positionTradeNameCodeField;
            }
            set {
                this.positionTradeNameCodeField = value;
            }
        }
        
        /// <remarks/>
        public string positionTradeNameExternalCode {
            get {
                return this.positionTradeNameExternalCodeField;
            }
            set {
                this.positionTradeNameExternalCodeField = value;
            }
        }
        
        /// <remarks/>
        public string positionTradeNameHash {
            get {
                return this.positionTradeNameHashField;
            }
            set {
                this.positionTradeNameHashField = value;
            }
        }
        
        /// <remarks/>
        public string drugCode {
            get {
                return this.drugCodeField;
            }
            set {
                this.drugCodeField = value;
            }
        }
        
        /// <remarks/>
        public string MNNNormName {
            get {
                return this.mNNNormNameField;
            }
            set {
                this.mNNNormNameField = value;
            }
        }
        
        /// <remarks/>
        public string dosageNormName {
            get {
                return this.dosageNormNameField;
            }
            set {
                this.dosageNormNameField = value;
            }
        }
        
        /// <remarks/>
        public string medicamentalFormNormName {
            get {
                return this.medicamentalFormNormNameField;
            }
            set {
                this.medicamentalFormNormNameField = value;
            }
        }
        
        /// <remarks/>
        public bool isDosed {
            get {
                return this.isDosedField;
            }
            set {
                this.isDosedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDosedSpecified {
            get {
                return this.isDosedFieldSpecified;
            }
            set {
                this.isDosedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool isZHNVLP {
            get {
                return this.isZHNVLPField;
            }
            set {
                this.isZHNVLPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isZHNVLPSpecified {
            get {
                return this.isZHNVLPFieldSpecified;
            }
            set {
                this.isZHNVLPFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool isNarcotic {
            get {
                return this.isNarcoticField;
            }
            set {
                this.isNarcoticField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isNarcoticSpecified {
            get {
                return this.isNarcoticFieldSpecified;
            }
            set {
                this.isNarcoticFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string conv {
            get {
                return this.convField;
            }
            set {
                this.convField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_positionTradeNameTypeTradeInfo tradeInfo {
            get {
                return this.tradeInfoField;
            }
            set {
                this.tradeInfoField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_positionTradeNameTypePackagingsInfo packagingsInfo {
            get {
                return this.packagingsInfoField;
            }
            set {
                this.packagingsInfoField = value;
            }
        }
        
        /// <remarks/>
        public decimal consumerTotal {
            get {
                return this.consumerTotalField;
            }
            set {
                this.consumerTotalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consumerTotalSpecified {
            get {
                return this.consumerTotalFieldSpecified;
            }
            set {
                this.consumerTotalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public zfcs_positionTradeNameTypeMassVolume massVolume {
            get {
                return this.massVolumeField;
            }
            set {
                this.massVolumeField = value;
            }
        }
        
        /// <remarks/>
        public string completeness {
            get {
                return this.completenessField;
            }
            set {
                this.completenessField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_positionTradeNameTypeOwner owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
            }
        }
        
        /// <remarks/>
        public string certificateNumber {
            get {
                return this.certificateNumberField;
            }
            set {
                this.certificateNumberField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime certificateDate {
            get {
                return this.certificateDateField;
            }
            set {
                this.certificateDateField = value;
            }
        }

        /// <remarks/>
        public System.DateTime certificateUpdateDate {
            get {
                return this.certificateUpdateDateField;
            }
            set {
                this.certificateUpdateDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool certificateUpdateDateSpecified {
            get {
                return this.certificateUpdateDateFieldSpecified;
            }
            set {
                this.certificateUpdateDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime certificateReceiptDate {
            get {
                return this.certificateReceiptDateField;
            }
            set {
                this.certificateReceiptDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool certificateReceiptDateSpecified {
            get {
                return this.certificateReceiptDateFieldSpecified;
            }
            set {
                this.certificateReceiptDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime certificateEndDate {
            get {
                return this.certificateEndDateField;
            }
            set {
                this.certificateEndDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool certificateEndDateSpecified {
            get {
                return this.certificateEndDateFieldSpecified;
            }
            set {
                this.certificateEndDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_positionTradeNameTypeManufacturerInfo manufacturerInfo {
            get {
                return this.manufacturerInfoField;
            }
            set {
                this.manufacturerInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("priceInfo", IsNullable=false)]
        public zfcs_positionTradeNameTypePriceInfo[] pricesInfo {
            get {
                return this.pricesInfoField;
            }
            set {
                this.pricesInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("limPriceInfo", IsNullable=false)]
        public zfcs_positionTradeNameTypeLimPriceInfo[] limPricesInfo {
            get {
                return this.limPricesInfoField;
            }
            set {
                this.limPricesInfoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime createDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endDateSpecified {
            get {
                return this.endDateFieldSpecified;
            }
            set {
                this.endDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string reasonEnd {
            get {
                return this.reasonEndField;
            }
            set {
                this.reasonEndField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime changeDate {
            get {
                return this.changeDateField;
            }
            set {
                this.changeDateField = value;
            }
        }
        
        /// <remarks/>
        public bool actual {
            get {
                return this.actualField;
            }
            set {
                this.actualField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime lastChangeDate {
            get {
                return this.lastChangeDateField;
            }
            set {
                this.lastChangeDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastChangeDateSpecified {
            get {
                return this.lastChangeDateFieldSpecified;
            }
            set {
                this.lastChangeDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("positionTradeNameExternalCode", IsNullable=false)]
        public string[] descendantInfo {
            get {
                return this.descendantInfoField;
            }
            set {
                this.descendantInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ancestorListInfo", IsNullable=false)]
        public zfcs_positionTradeNameTypeAncestorListInfo[] ancestorsListInfo {
            get {
                return this.ancestorsListInfoField;
            }
            set {
                this.ancestorsListInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("invalidationData", IsNullable=false)]
        public zfcs_positionTradeNameTypeInvalidationData[] invalidationDataListInfo {
            get {
                return this.invalidationDataListInfoField;
            }
            set {
                this.invalidationDataListInfoField = value;
            }
        }
    }
}
