namespace Costs.Eis.Scheme.Fz44 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class drugProductInfoElectronicContractType {
        
        private long sidField;
        
        private bool sidFieldSpecified;
        
        private string externalSidField;
        
        private long protocolObjectSidField;
        
        private bool protocolObjectSidFieldSpecified;
        
        private string protocolObjectExternalSidField;
        
        private long purchaseObjectSidField;
        
        private bool purchaseObjectSidFieldSpecified;
        
        private string purchaseObjectExternalSidField;
        
        private long purchaseMNNSidField;
        
        private bool purchaseMNNSidFieldSpecified;
        
        private string sumField;
        
        private string indexNumField;
        
        private bool isNameProductChangedField;
        
        private bool isNameProductChangedFieldSpecified;
        
        private bool isDuplicatedField;
        
        private bool isDuplicatedFieldSpecified;
        
        private bool isProhibitionForeignPurchaseObjectsField;
        
        private bool isProhibitionForeignPurchaseObjectsFieldSpecified;
        
        private object itemField;
        
        /// <remarks/>
        public drugProductInfoElectronicContractType() {
            this.isNameProductChangedField = true;
            this.isDuplicatedField = true;
        }
        
        /// <remarks/>
        public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sidSpecified {
            get {
                return this.sidFieldSpecified;
            }
            set {
                this.sidFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string externalSid {
            get {
                return this.externalSidField;
            }
            set {
                this.externalSidField = value;
            }
        }
        
        /// <remarks/>
        public long protocolObjectSid {
            get {
                return this.protocolObjectSidField;
            }
            set {
                this.protocolObjectSidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocolObjectSidSpecified {
            get {
                return this.protocolObjectSidFieldSpecified;
            }
            set {
                this.protocolObjectSidFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string protocolObjectExternalSid {
            get {
                return this.protocolObjectExternalSidField;
            }
            set {
                this.protocolObjectExternalSidField = value;
            }
        }
        
        /// <remarks/>
        public long purchaseObjectSid {
            get {
                return this.purchaseObjectSidField;
            }
            set {
                this.purchaseObjectSidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseObjectSidSpecified {
            get {
                return this.purchaseObjectSidFieldSpecified;
            }
            set {
                this.purchaseObjectSidFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string purchaseObjectExternalSid {
            get {
                return this.purchaseObjectExternalSidField;
            }
            set {
                this.purchaseObjectExternalSidField = value;
            }
        }
        
        /// <remarks/>
        public long purchaseMNNSid {
            get {
                return this.purchaseMNNSidField;
            }
            set {
                this.purchaseMNNSidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseMNNSidSpecified {
            get {
                return this.purchaseMNNSidFieldSpecified;
            }
            set {
                this.purchaseMNNSidFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
        
        /// <remarks/>
        public string indexNum {
            get {
                return this.indexNumField;
            }
            set {
                this.indexNumField = value;
            }
        }
        
        /// <remarks/>
        public bool isNameProductChanged {
            get {
                return this.isNameProductChangedField;
            }
            set {
                this.isNameProductChangedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isNameProductChangedSpecified {
            get {
                return this.isNameProductChangedFieldSpecified;
            }
            set {
                this.isNameProductChangedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool isDuplicated {
            get {
                return this.isDuplicatedField;
            }
            set {
                this.isDuplicatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDuplicatedSpecified {
            get {
                return this.isDuplicatedFieldSpecified;
            }
            set {
                this.isDuplicatedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool isProhibitionForeignPurchaseObjects {
            get {
                return this.isProhibitionForeignPurchaseObjectsField;
            }
            set {
                this.isProhibitionForeignPurchaseObjectsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isProhibitionForeignPurchaseObjectsSpecified {
            get {
                return this.isProhibitionForeignPurchaseObjectsFieldSpecified;
            }
            set {
                this.isProhibitionForeignPurchaseObjectsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MNNInfo", typeof(drugProductInfoElectronicContractTypeMNNInfo))]
        [System.Xml.Serialization.XmlElementAttribute("MNNInfoUsingTextForm", typeof(MNNInfoUsingTextFormType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class drugProductInfoElectronicContractTypeMNNInfo {
        
        private MNNInfoType mNNField;
        
        private string nameDrugProductField;
        
        private OKPD2Ref oKPD2InfoField;
        
        private KTRURef kTRUField;
        
        private locCatalogRef locCatalogField;
        
        private drugProductInfoElectronicContractTypeMNNInfoMedicamentalFormInfo medicamentalFormInfoField;
        
        private drugProductInfoElectronicContractTypeMNNInfoDosageInfo dosageInfoField;
        
        private OKEIRef oKEIInfoField;
        
        private decimal drugQuantityField;
        
        private bool drugQuantityFieldSpecified;
        
        private decimal priceField;
        
        private bool priceFieldSpecified;
        
        private VATRef vATRateInfoField;
        
        private expirationDateCustomFormatType expirationDateCustomFormatInfoField;
        
        private bool isZNVLPField;
        
        private bool isZNVLPFieldSpecified;
        
        private object itemField;
        
        /// <remarks/>
        public MNNInfoType MNN {
            get {
                return this.mNNField;
            }
            set {
                this.mNNField = value;
            }
        }
        
        /// <remarks/>
        public string nameDrugProduct {
            get {
                return this.nameDrugProductField;
            }
            set {
                this.nameDrugProductField = value;
            }
        }
        
        /// <remarks/>
        public OKPD2Ref OKPD2Info {
            get {
                return this.oKPD2InfoField;
            }
            set {
                this.oKPD2InfoField = value;
            }
        }
        
        /// <remarks/>
        public KTRURef KTRU {
            get {
                return this.kTRUField;
            }
            set {
                this.kTRUField = value;
            }
        }
        
        /// <remarks/>
        public locCatalogRef locCatalog {
            get {
                return this.locCatalogField;
            }
            set {
                this.locCatalogField = value;
            }
        }
        
        /// <remarks/>
        public drugProductInfoElectronicContractTypeMNNInfoMedicamentalFormInfo medicamentalFormInfo {
            get {
                return this.medicamentalFormInfoField;
            }
            set {
                this.medicamentalFormInfoField = value;
            }
        }
        
        /// <remarks/>
        public drugProductInfoElectronicContractTypeMNNInfoDosageInfo dosageInfo {
            get {
                return this.dosageInfoField;
            }
            set {
                this.dosageInfoField = value;
            }
        }
        
        /// <remarks/>
        public OKEIRef OKEIInfo {
            get {
                return this.oKEIInfoField;
            }
            set {
                this.oKEIInfoField = value;
            }
        }
        
        /// <remarks/>
        public decimal drugQuantity {
            get {
                return this.drugQuantityField;
            }
            set {
                this.drugQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool drugQuantitySpecified {
            get {
                return this.drugQuantityFieldSpecified;
            }
            set {
                this.drugQuantityFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceSpecified {
            get {
                return this.priceFieldSpecified;
            }
            set {
                this.priceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public VATRef VATRateInfo {
            get {
                return this.vATRateInfoField;
            }
            set {
                this.vATRateInfoField = value;
            }
        }
        
        /// <remarks/>
        public expirationDateCustomFormatType expirationDateCustomFormatInfo {
            get {
                return this.expirationDateCustomFormatInfoField;
            }
            set {
                this.expirationDateCustomFormatInfoField = value;
            }
        }
        
        /// <remarks/>
        public bool isZNVLP {
            get {
                return this.isZNVLPField;
            }
            set {
                this.isZNVLPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isZNVLPSpecified {
            get {
                return this.isZNVLPFieldSpecified;
            }
            set {
                this.isZNVLPFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tradeNamesInfo", typeof(drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfo))]
        [System.Xml.Serialization.XmlElementAttribute("tradeNamesInfoUsingTextForm", typeof(tradeNamesInfoType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class drugProductInfoElectronicContractTypeMNNInfoMedicamentalFormInfo {
        
        private string medicamentalFormNameField;
        
        /// <remarks/>
        public string medicamentalFormName {
            get {
                return this.medicamentalFormNameField;
            }
            set {
                this.medicamentalFormNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class drugProductInfoElectronicContractTypeMNNInfoDosageInfo {
        
        private string dosageNameField;
        
        private OKEIRef dosageOKEIField;
        
        private decimal dosageValueField;
        
        private string dosageGRLSValueField;
        
        /// <remarks/>
        public string dosageName {
            get {
                return this.dosageNameField;
            }
            set {
                this.dosageNameField = value;
            }
        }
        
        /// <remarks/>
        public OKEIRef dosageOKEI {
            get {
                return this.dosageOKEIField;
            }
            set {
                this.dosageOKEIField = value;
            }
        }
        
        /// <remarks/>
        public decimal dosageValue {
            get {
                return this.dosageValueField;
            }
            set {
                this.dosageValueField = value;
            }
        }
        
        /// <remarks/>
        public string dosageGRLSValue {
            get {
                return this.dosageGRLSValueField;
            }
            set {
                this.dosageGRLSValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfo {
        
        private drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfo[] tradeNameInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tradeNameInfo")]
        public drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfo[] tradeNameInfo {
            get {
                return this.tradeNameInfoField;
            }
            set {
                this.tradeNameInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfo {
        
        private long sidField;
        
        private bool sidFieldSpecified;
        
        private string externalSidField;
        
        private long protocolTNSidField;
        
        private bool protocolTNSidFieldSpecified;
        
        private object itemField;
        
        private string item1Field;
        
        private Item1ChoiceType6 item1ElementNameField;
        
        private string item2Field;
        
        private Item2ChoiceType1 item2ElementNameField;
        
        private object item3Field;
        
        private object item4Field;
        
        private object item5Field;
        
        private decimal consumerDrugQuantityField;
        
        private bool consumerDrugQuantityFieldSpecified;
        
        private bool isConsumerDrugQuantityEditedField;
        
        private bool isConsumerDrugQuantityEditedFieldSpecified;
        
        private decimal consumerPackagingQuantityField;
        
        private bool consumerPackagingQuantityFieldSpecified;
        
        private decimal totalQuantityField;
        
        private bool totalQuantityFieldSpecified;
        
        private decimal priceConsumerPackageField;
        
        private bool priceConsumerPackageFieldSpecified;
        
        private decimal priceTNField;
        
        private bool priceTNFieldSpecified;
        
        private object item6Field;
        
        private drugChangeInfoType drugChangeInfoField;
        
        private string mNNNormNameField;
        
        private string dosageNormNameField;
        
        private string medicamentalFormNormNameField;
        
        private ecRegistrationNumbersInfoTypeRegistrationNumberInfo[] registrationNumbersInfoField;
        
        /// <remarks/>
        public drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfo() {
            this.isConsumerDrugQuantityEditedField = true;
        }
        
        /// <remarks/>
        public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sidSpecified {
            get {
                return this.sidFieldSpecified;
            }
            set {
                this.sidFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string externalSid {
            get {
                return this.externalSidField;
            }
            set {
                this.externalSidField = value;
            }
        }
        
        /// <remarks/>
        public long protocolTNSid {
            get {
                return this.protocolTNSidField;
            }
            set {
                this.protocolTNSidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocolTNSidSpecified {
            get {
                return this.protocolTNSidFieldSpecified;
            }
            set {
                this.protocolTNSidFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("editedTradeInfo", typeof(drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoEditedTradeInfo))]
        [System.Xml.Serialization.XmlElementAttribute("tradeInfo", typeof(tradeInfoType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("certificateNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("editedCertificateNumber", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item1ElementName")]
        public string Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item1ChoiceType6 Item1ElementName {
            get {
                return this.item1ElementNameField;
            }
            set {
                this.item1ElementNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("certificateKeeperName", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("editedCertificateKeeperName", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item2ElementName")]
        public string Item2 {
            get {
                return this.item2Field;
            }
            set {
                this.item2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item2ChoiceType1 Item2ElementName {
            get {
                return this.item2ElementNameField;
            }
            set {
                this.item2ElementNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("editedMedicamentalFormInfo", typeof(drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoEditedMedicamentalFormInfo))]
        [System.Xml.Serialization.XmlElementAttribute("medicamentalFormInfo", typeof(drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoMedicamentalFormInfo))]
        public object Item3 {
            get {
                return this.item3Field;
            }
            set {
                this.item3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dosageInfo", typeof(drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoDosageInfo))]
        [System.Xml.Serialization.XmlElementAttribute("editedDosageInfo", typeof(drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoEditedDosageInfo))]
        public object Item4 {
            get {
                return this.item4Field;
            }
            set {
                this.item4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("editedPackagingsInfo", typeof(drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoEditedPackagingsInfo))]
        [System.Xml.Serialization.XmlElementAttribute("packagingInfo", typeof(drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoPackagingInfo))]
        public object Item5 {
            get {
                return this.item5Field;
            }
            set {
                this.item5Field = value;
            }
        }
        
        /// <remarks/>
        public decimal consumerDrugQuantity {
            get {
                return this.consumerDrugQuantityField;
            }
            set {
                this.consumerDrugQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consumerDrugQuantitySpecified {
            get {
                return this.consumerDrugQuantityFieldSpecified;
            }
            set {
                this.consumerDrugQuantityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool isConsumerDrugQuantityEdited {
            get {
                return this.isConsumerDrugQuantityEditedField;
            }
            set {
                this.isConsumerDrugQuantityEditedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isConsumerDrugQuantityEditedSpecified {
            get {
                return this.isConsumerDrugQuantityEditedFieldSpecified;
            }
            set {
                this.isConsumerDrugQuantityEditedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal consumerPackagingQuantity {
            get {
                return this.consumerPackagingQuantityField;
            }
            set {
                this.consumerPackagingQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consumerPackagingQuantitySpecified {
            get {
                return this.consumerPackagingQuantityFieldSpecified;
            }
            set {
                this.consumerPackagingQuantityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal totalQuantity {
            get {
                return this.totalQuantityField;
            }
            set {
                this.totalQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalQuantitySpecified {
            get {
                return this.totalQuantityFieldSpecified;
            }
            set {
                this.totalQuantityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal priceConsumerPackage {
            get {
                return this.priceConsumerPackageField;
            }
            set {
                this.priceConsumerPackageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceConsumerPackageSpecified {
            get {
                return this.priceConsumerPackageFieldSpecified;
            }
            set {
                this.priceConsumerPackageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal priceTN {
            get {
                return this.priceTNField;
            }
            set {
                this.priceTNField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceTNSpecified {
            get {
                return this.priceTNFieldSpecified;
            }
            set {
                this.priceTNFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("editedManufacturerInfo", typeof(drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoEditedManufacturerInfo))]
        [System.Xml.Serialization.XmlElementAttribute("manufacturerInfo", typeof(drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoManufacturerInfo))]
        public object Item6 {
            get {
                return this.item6Field;
            }
            set {
                this.item6Field = value;
            }
        }
        
        /// <remarks/>
        public drugChangeInfoType drugChangeInfo {
            get {
                return this.drugChangeInfoField;
            }
            set {
                this.drugChangeInfoField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("registrationNumberInfo", IsNullable=false)]
        public ecRegistrationNumbersInfoTypeRegistrationNumberInfo[] registrationNumbersInfo {
            get {
                return this.registrationNumbersInfoField;
            }
            set {
                this.registrationNumbersInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoEditedTradeInfo {
        
        private string positionTradeNameExternalCodeField;
        
        private string tradeNameField;
        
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
        public string tradeName {
            get {
                return this.tradeNameField;
            }
            set {
                this.tradeNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoEditedMedicamentalFormInfo {
        
        private string medicamentalFormNameField;
        
        /// <remarks/>
        public string medicamentalFormName {
            get {
                return this.medicamentalFormNameField;
            }
            set {
                this.medicamentalFormNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoMedicamentalFormInfo {
        
        private string medicamentalFormNameField;
        
        /// <remarks/>
        public string medicamentalFormName {
            get {
                return this.medicamentalFormNameField;
            }
            set {
                this.medicamentalFormNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoDosageInfo {
        
        private string dosageNameField;
        
        private OKEIRef dosageOKEIField;
        
        private decimal dosageValueField;
        
        private string dosageGRLSValueField;
        
        /// <remarks/>
        public string dosageName {
            get {
                return this.dosageNameField;
            }
            set {
                this.dosageNameField = value;
            }
        }
        
        /// <remarks/>
        public OKEIRef dosageOKEI {
            get {
                return this.dosageOKEIField;
            }
            set {
                this.dosageOKEIField = value;
            }
        }
        
        /// <remarks/>
        public decimal dosageValue {
            get {
                return this.dosageValueField;
            }
            set {
                this.dosageValueField = value;
            }
        }
        
        /// <remarks/>
        public string dosageGRLSValue {
            get {
                return this.dosageGRLSValueField;
            }
            set {
                this.dosageGRLSValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoEditedDosageInfo {
        
        private string dosageGRLSValueField;
        
        /// <remarks/>
        public string dosageGRLSValue {
            get {
                return this.dosageGRLSValueField;
            }
            set {
                this.dosageGRLSValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoEditedPackagingsInfo {
        
        private drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoEditedPackagingsInfoPackagingInfo packagingInfoField;
        
        /// <remarks/>
        public drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoEditedPackagingsInfoPackagingInfo packagingInfo {
            get {
                return this.packagingInfoField;
            }
            set {
                this.packagingInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoEditedPackagingsInfoPackagingInfo {
        
        private drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoEditedPackagingsInfoPackagingInfoPrimaryPackagingInfo primaryPackagingInfoField;
        
        private decimal packaging1QuantityField;
        
        private int packaging2QuantityField;
        
        private decimal sumaryPackagingQuantityField;
        
        private bool sumaryPackagingQuantityFieldSpecified;
        
        private string completenessField;
        
        private decimal drugQuantityField;
        
        private bool drugQuantityFieldSpecified;
        
        /// <remarks/>
        public drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoEditedPackagingsInfoPackagingInfoPrimaryPackagingInfo primaryPackagingInfo {
            get {
                return this.primaryPackagingInfoField;
            }
            set {
                this.primaryPackagingInfoField = value;
            }
        }
        
        /// <remarks/>
        public decimal packaging1Quantity {
            get {
                return this.packaging1QuantityField;
            }
            set {
                this.packaging1QuantityField = value;
            }
        }
        
        /// <remarks/>
        public int packaging2Quantity {
            get {
                return this.packaging2QuantityField;
            }
            set {
                this.packaging2QuantityField = value;
            }
        }
        
        /// <remarks/>
        public decimal sumaryPackagingQuantity {
            get {
                return this.sumaryPackagingQuantityField;
            }
            set {
                this.sumaryPackagingQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sumaryPackagingQuantitySpecified {
            get {
                return this.sumaryPackagingQuantityFieldSpecified;
            }
            set {
                this.sumaryPackagingQuantityFieldSpecified = value;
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
        public decimal drugQuantity {
            get {
                return this.drugQuantityField;
            }
            set {
                this.drugQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool drugQuantitySpecified {
            get {
                return this.drugQuantityFieldSpecified;
            }
            set {
                this.drugQuantityFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class drugProductInfoElectronicContractTypeMNNInfoTradeNamesInfoTradeNameInfoEditedPackagingsInfoPackagingInfoPrimaryPackagingInfo {
        
        private string primaryPackagingNameField;
        
        /// <remarks/>
        public string primaryPackagingName {
            get {
                return this.primaryPackagingNameField;
            }
            set {
                this.primaryPackagingNameField = value;
            }
        }
    }
}
