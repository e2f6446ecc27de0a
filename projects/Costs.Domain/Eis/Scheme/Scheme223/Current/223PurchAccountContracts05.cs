namespace Costs.Eis.Scheme.Scheme223.Current
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseContractAccountDataType {
        
        private string headerGuidField;
        
        private string guidField;
        
        private string parentIdField;
        
        private System.DateTime creationDateTimeField;
        
        private string urlEISField;
        
        private string urlVSRZField;
        
        private string urlKisRmisField;
        
        private customerInfoType placerField;
        
        private customerInfoType customerField;
        
        private System.DateTime periodField;
        
        private docTypeType docTypeField;
        
        private bool docTypeFieldSpecified;
        
        private string docTypeDescriptionField;
        
        private uint contractsNumberField;
        
        private bool contractsNumberFieldSpecified;
        
        private decimal contractsOverallCostField;
        
        private bool contractsOverallCostFieldSpecified;
        
        private uint contractsNumberInnovationField;
        
        private bool contractsNumberInnovationFieldSpecified;
        
        private decimal contractsOverallCostInnovationField;
        
        private bool contractsOverallCostInnovationFieldSpecified;
        
        private currencyType currencyField;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private int typeCodeField;
        
        private string typeDescriptionField;
        
        private purchaseContractAccountStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private string modificationDescriptionField;
        
        private phoneType phoneField;
        
        private string emailField;
        
        private contractAccountCaseInfoType[] contractAccountCaseInfoField;
        
        private contractAccountTotalType[] contractAccountTotalField;
        
        private russianGoodsPurchasesInfoType[] russianGoodsPurchasesInfoField;
        
        private russianGWSPurchasesCostVolumesTotalType[] russianGWSPurchasesCostVolumesTotalField;
        
        private contractAccountInfoRelType[] contractAccountInfoRelField;
        
        private bool updateInfoField;
        
        private bool updateInfoFieldSpecified;
        
        private bool updateInfoRelField;
        
        private bool updateInfoRelFieldSpecified;
        
        private documentListType attachmentsField;
        
        private byte[] signatureAuthorizedBodyField;
        
        private bool minPurchaseProductShareField;
        
        private bool minPurchaseProductShareFieldSpecified;

        public string headerGuid {
            get {
                return this.headerGuidField;
            }
            set {
                this.headerGuidField = value;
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
        
        public string parentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }
        
        public System.DateTime creationDateTime {
            get {
                return this.creationDateTimeField;
            }
            set {
                this.creationDateTimeField = value;
            }
        }
        
        public string urlEIS {
            get {
                return this.urlEISField;
            }
            set {
                this.urlEISField = value;
            }
        }
        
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
        
        public customerInfoType placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
            }
        }
        
        public customerInfoType customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
        
        public docTypeType docType {
            get {
                return this.docTypeField;
            }
            set {
                this.docTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool docTypeSpecified {
            get {
                return this.docTypeFieldSpecified;
            }
            set {
                this.docTypeFieldSpecified = value;
            }
        }
        
        public string docTypeDescription {
            get {
                return this.docTypeDescriptionField;
            }
            set {
                this.docTypeDescriptionField = value;
            }
        }
        
        public uint contractsNumber {
            get {
                return this.contractsNumberField;
            }
            set {
                this.contractsNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractsNumberSpecified {
            get {
                return this.contractsNumberFieldSpecified;
            }
            set {
                this.contractsNumberFieldSpecified = value;
            }
        }
        
        public decimal contractsOverallCost {
            get {
                return this.contractsOverallCostField;
            }
            set {
                this.contractsOverallCostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractsOverallCostSpecified {
            get {
                return this.contractsOverallCostFieldSpecified;
            }
            set {
                this.contractsOverallCostFieldSpecified = value;
            }
        }
        
        public uint contractsNumberInnovation {
            get {
                return this.contractsNumberInnovationField;
            }
            set {
                this.contractsNumberInnovationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractsNumberInnovationSpecified {
            get {
                return this.contractsNumberInnovationFieldSpecified;
            }
            set {
                this.contractsNumberInnovationFieldSpecified = value;
            }
        }
        
        public decimal contractsOverallCostInnovation {
            get {
                return this.contractsOverallCostInnovationField;
            }
            set {
                this.contractsOverallCostInnovationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractsOverallCostInnovationSpecified {
            get {
                return this.contractsOverallCostInnovationFieldSpecified;
            }
            set {
                this.contractsOverallCostInnovationFieldSpecified = value;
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
        
        public System.DateTime publicationDateTime {
            get {
                return this.publicationDateTimeField;
            }
            set {
                this.publicationDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateTimeSpecified {
            get {
                return this.publicationDateTimeFieldSpecified;
            }
            set {
                this.publicationDateTimeFieldSpecified = value;
            }
        }
        
        public int typeCode {
            get {
                return this.typeCodeField;
            }
            set {
                this.typeCodeField = value;
            }
        }
        
        public string typeDescription {
            get {
                return this.typeDescriptionField;
            }
            set {
                this.typeDescriptionField = value;
            }
        }
        
        public purchaseContractAccountStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        public long version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified {
            get {
                return this.versionFieldSpecified;
            }
            set {
                this.versionFieldSpecified = value;
            }
        }
        
        public string modificationDescription {
            get {
                return this.modificationDescriptionField;
            }
            set {
                this.modificationDescriptionField = value;
            }
        }
        
        public phoneType phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("contractAccountCaseInfo")]
        public contractAccountCaseInfoType[] contractAccountCaseInfo {
            get {
                return this.contractAccountCaseInfoField;
            }
            set {
                this.contractAccountCaseInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("contractAccountTotal")]
        public contractAccountTotalType[] contractAccountTotal {
            get {
                return this.contractAccountTotalField;
            }
            set {
                this.contractAccountTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("russianGoodsPurchasesInfo")]
        public russianGoodsPurchasesInfoType[] russianGoodsPurchasesInfo {
            get {
                return this.russianGoodsPurchasesInfoField;
            }
            set {
                this.russianGoodsPurchasesInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("russianGWSPurchasesCostVolumesTotal")]
        public russianGWSPurchasesCostVolumesTotalType[] russianGWSPurchasesCostVolumesTotal {
            get {
                return this.russianGWSPurchasesCostVolumesTotalField;
            }
            set {
                this.russianGWSPurchasesCostVolumesTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("contractAccountInfoRel")]
        public contractAccountInfoRelType[] contractAccountInfoRel {
            get {
                return this.contractAccountInfoRelField;
            }
            set {
                this.contractAccountInfoRelField = value;
            }
        }
        
        public bool updateInfo {
            get {
                return this.updateInfoField;
            }
            set {
                this.updateInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool updateInfoSpecified {
            get {
                return this.updateInfoFieldSpecified;
            }
            set {
                this.updateInfoFieldSpecified = value;
            }
        }
        
        public bool updateInfoRel {
            get {
                return this.updateInfoRelField;
            }
            set {
                this.updateInfoRelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool updateInfoRelSpecified {
            get {
                return this.updateInfoRelFieldSpecified;
            }
            set {
                this.updateInfoRelFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] signatureAuthorizedBody {
            get {
                return this.signatureAuthorizedBodyField;
            }
            set {
                this.signatureAuthorizedBodyField = value;
            }
        }
        
        public bool minPurchaseProductShare {
            get {
                return this.minPurchaseProductShareField;
            }
            set {
                this.minPurchaseProductShareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minPurchaseProductShareSpecified {
            get {
                return this.minPurchaseProductShareFieldSpecified;
            }
            set {
                this.minPurchaseProductShareFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class contractAccountCaseInfoType {
        
        private contractAccountContractInfo contractInfoField;
        
        private long caseCodeField;
        
        private string subjectContractField;
        
        private decimal contractsOverallCostField;

        public contractAccountContractInfo contractInfo {
            get {
                return this.contractInfoField;
            }
            set {
                this.contractInfoField = value;
            }
        }
        
        public long caseCode {
            get {
                return this.caseCodeField;
            }
            set {
                this.caseCodeField = value;
            }
        }
        
        public string subjectContract {
            get {
                return this.subjectContractField;
            }
            set {
                this.subjectContractField = value;
            }
        }
        
        public decimal contractsOverallCost {
            get {
                return this.contractsOverallCostField;
            }
            set {
                this.contractsOverallCostField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class contractAccountTotalType {
        
        private purchaseCategoryType purchaseCategoryField;
        
        private string purchaseCategoryDescriptionField;
        
        private decimal quantityNumberField;
        
        private decimal amountNumberField;
        
        public purchaseCategoryType purchaseCategory {
            get {
                return this.purchaseCategoryField;
            }
            set {
                this.purchaseCategoryField = value;
            }
        }
        
        public string purchaseCategoryDescription {
            get {
                return this.purchaseCategoryDescriptionField;
            }
            set {
                this.purchaseCategoryDescriptionField = value;
            }
        }
        
        public decimal quantityNumber {
            get {
                return this.quantityNumberField;
            }
            set {
                this.quantityNumberField = value;
            }
        }
        
        public decimal amountNumber {
            get {
                return this.amountNumberField;
            }
            set {
                this.amountNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class russianGoodsPurchasesInfoType : russianGoodsPurchasesInfoBaseType {
        
        private indicationContractAccountTotalType[] indicationContractAccountTotalField;
        
        private bool russianGoodsPurchaseInfo2021Field;
        
        private bool russianGoodsPurchaseInfo2021FieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute("indicationContractAccountTotal")]
        public indicationContractAccountTotalType[] indicationContractAccountTotal {
            get {
                return this.indicationContractAccountTotalField;
            }
            set {
                this.indicationContractAccountTotalField = value;
            }
        }
        
        public bool russianGoodsPurchaseInfo2021 {
            get {
                return this.russianGoodsPurchaseInfo2021Field;
            }
            set {
                this.russianGoodsPurchaseInfo2021Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool russianGoodsPurchaseInfo2021Specified {
            get {
                return this.russianGoodsPurchaseInfo2021FieldSpecified;
            }
            set {
                this.russianGoodsPurchaseInfo2021FieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(indicationContractAccountTotalYearType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class indicationContractAccountTotalType {
        
        private contractExistenceIndicationType contractExistenceIndicationField;
        
        private string contractExistenceInfoField;
        
        private string contractExistenceIndicationTitleField;
        
        private costVolumesType costVolumesField;

        public contractExistenceIndicationType contractExistenceIndication {
            get {
                return this.contractExistenceIndicationField;
            }
            set {
                this.contractExistenceIndicationField = value;
            }
        }
        
        public string contractExistenceInfo {
            get {
                return this.contractExistenceInfoField;
            }
            set {
                this.contractExistenceInfoField = value;
            }
        }
        
        public string contractExistenceIndicationTitle {
            get {
                return this.contractExistenceIndicationTitleField;
            }
            set {
                this.contractExistenceIndicationTitleField = value;
            }
        }
        
        public costVolumesType costVolumes {
            get {
                return this.costVolumesField;
            }
            set {
                this.costVolumesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class costVolumesType {
        
        private decimal costGoodsVolumeField;
        
        private decimal costRuGoodsVolumeField;
        
        private decimal achievedPurchaseVolumeField;
        
        private bool achievedPurchaseVolumeFieldSpecified;

        public decimal costGoodsVolume {
            get {
                return this.costGoodsVolumeField;
            }
            set {
                this.costGoodsVolumeField = value;
            }
        }
        
        public decimal costRuGoodsVolume {
            get {
                return this.costRuGoodsVolumeField;
            }
            set {
                this.costRuGoodsVolumeField = value;
            }
        }
        
        public decimal achievedPurchaseVolume {
            get {
                return this.achievedPurchaseVolumeField;
            }
            set {
                this.achievedPurchaseVolumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool achievedPurchaseVolumeSpecified {
            get {
                return this.achievedPurchaseVolumeFieldSpecified;
            }
            set {
                this.achievedPurchaseVolumeFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(russianGoodsPurchasesInfoType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(contractAccountInfoRelType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class russianGoodsPurchasesInfoBaseType {
        
        private string itemField;
        
        private ItemChoiceType4 itemElementNameField;
        
        private okpd2ProductType[] minPurchaseOrdinalOkpdField;
        
        private decimal minPurchaseVolumeField;
        
        private bool minPurchaseVolumeFieldSpecified;
        
        private typeObjectPurchaseType1 typeObjectPurchaseField;
        
        private bool typeObjectPurchaseFieldSpecified;
        
        private goodsSupplyContractInfoType[] goodsSupplyContractInfoField;
        
        private costVolumesType costVolumesField;
        
        [System.Xml.Serialization.XmlElementAttribute("minPurchaseOrdinal", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("minPurchaseOrdinalList1", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("minPurchaseOrdinalList2", typeof(string))]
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
        public ItemChoiceType4 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("minPurchaseOrdinalOkpd")]
        public okpd2ProductType[] minPurchaseOrdinalOkpd {
            get {
                return this.minPurchaseOrdinalOkpdField;
            }
            set {
                this.minPurchaseOrdinalOkpdField = value;
            }
        }
        
        public decimal minPurchaseVolume {
            get {
                return this.minPurchaseVolumeField;
            }
            set {
                this.minPurchaseVolumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minPurchaseVolumeSpecified {
            get {
                return this.minPurchaseVolumeFieldSpecified;
            }
            set {
                this.minPurchaseVolumeFieldSpecified = value;
            }
        }
        
        public typeObjectPurchaseType1 typeObjectPurchase {
            get {
                return this.typeObjectPurchaseField;
            }
            set {
                this.typeObjectPurchaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeObjectPurchaseSpecified {
            get {
                return this.typeObjectPurchaseFieldSpecified;
            }
            set {
                this.typeObjectPurchaseFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("goodsSupplyContractInfo")]
        public goodsSupplyContractInfoType[] goodsSupplyContractInfo {
            get {
                return this.goodsSupplyContractInfoField;
            }
            set {
                this.goodsSupplyContractInfoField = value;
            }
        }
        
        public costVolumesType costVolumes {
            get {
                return this.costVolumesField;
            }
            set {
                this.costVolumesField = value;
            }
        }
    }
}
