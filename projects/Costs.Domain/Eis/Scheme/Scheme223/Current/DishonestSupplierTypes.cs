using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Scheme223.Current
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/machineryListInfo/1")]
    public partial class machineryListInfoItems
    {

        private int orderNumberField;

        private string nameField;

        private string performanceField;

        private decimal quantityField;

        private decimal priceField;

        private currencyType currencyField;

        private int conclusionDateField;

        private int deliveryDateField;

        private string suppliersField;

        private bool recommendedForeignGoodsField;

        private string recommendedProductTypesInRfField;

        private bool planToUseSingleSupplierField;

        private bool needAdditionalRequirementsField;

        private string additionalRequirementsField;

        /// <remarks/>
        public int orderNumber
        {
            get
            {
                return this.orderNumberField;
            }
            set
            {
                this.orderNumberField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public string performance
        {
            get
            {
                return this.performanceField;
            }
            set
            {
                this.performanceField = value;
            }
        }

        /// <remarks/>
        public decimal quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }

        /// <remarks/>
        public decimal price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        /// <remarks/>
        public currencyType currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }

        /// <remarks/>
        public int conclusionDate
        {
            get
            {
                return this.conclusionDateField;
            }
            set
            {
                this.conclusionDateField = value;
            }
        }

        /// <remarks/>
        public int deliveryDate
        {
            get
            {
                return this.deliveryDateField;
            }
            set
            {
                this.deliveryDateField = value;
            }
        }

        /// <remarks/>
        public string suppliers
        {
            get
            {
                return this.suppliersField;
            }
            set
            {
                this.suppliersField = value;
            }
        }

        /// <remarks/>
        public bool recommendedForeignGoods
        {
            get
            {
                return this.recommendedForeignGoodsField;
            }
            set
            {
                this.recommendedForeignGoodsField = value;
            }
        }

        /// <remarks/>
        public string recommendedProductTypesInRf
        {
            get
            {
                return this.recommendedProductTypesInRfField;
            }
            set
            {
                this.recommendedProductTypesInRfField = value;
            }
        }

        /// <remarks/>
        public bool planToUseSingleSupplier
        {
            get
            {
                return this.planToUseSingleSupplierField;
            }
            set
            {
                this.planToUseSingleSupplierField = value;
            }
        }

        /// <remarks/>
        public bool needAdditionalRequirements
        {
            get
            {
                return this.needAdditionalRequirementsField;
            }
            set
            {
                this.needAdditionalRequirementsField = value;
            }
        }

        /// <remarks/>
        public string additionalRequirements
        {
            get
            {
                return this.additionalRequirementsField;
            }
            set
            {
                this.additionalRequirementsField = value;
            }
        }
    }
}

namespace Costs.Eis.Scheme.Scheme223.Current
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/exclusion/1")]
    public partial class exclusionDataType
    {

        private long versionField;

        private bool versionFieldSpecified;

        private System.DateTime publishDateField;

        private bool publishDateFieldSpecified;

        private System.DateTime firstPublishDateField;

        private bool firstPublishDateFieldSpecified;

        private string excAgencyNameField;

        private string excAgencyInnField;

        private string excAgencyKppField;

        private string exclusionEntityTypeNameField;

        private string regNumField;

        private System.DateTime relatedDataPublishedDateField;

        private string placerAgencyNameField;

        private string placerAgencyInnField;

        private string placerAgencyKppField;

        private string baseForExclusionTypeField;

        private string baseForExclusionNameField;

        private string orderAgencyNameField;

        private string orderAgencyInnField;

        private string orderAgencyKppField;

        private string docNameBaseForExclusionField;

        private System.DateTime baseForExclusionDateField;

        private string docNumBaseForExclusionField;

        private System.DateTime startConfirmDateField;

        private bool startConfirmDateFieldSpecified;

        private string additionalInfoField;

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime publishDate
        {
            get
            {
                return this.publishDateField;
            }
            set
            {
                this.publishDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishDateSpecified
        {
            get
            {
                return this.publishDateFieldSpecified;
            }
            set
            {
                this.publishDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime firstPublishDate
        {
            get
            {
                return this.firstPublishDateField;
            }
            set
            {
                this.firstPublishDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool firstPublishDateSpecified
        {
            get
            {
                return this.firstPublishDateFieldSpecified;
            }
            set
            {
                this.firstPublishDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string excAgencyName
        {
            get
            {
                return this.excAgencyNameField;
            }
            set
            {
                this.excAgencyNameField = value;
            }
        }

        /// <remarks/>
        public string excAgencyInn
        {
            get
            {
                return this.excAgencyInnField;
            }
            set
            {
                this.excAgencyInnField = value;
            }
        }

        /// <remarks/>
        public string excAgencyKpp
        {
            get
            {
                return this.excAgencyKppField;
            }
            set
            {
                this.excAgencyKppField = value;
            }
        }

        /// <remarks/>
        public string exclusionEntityTypeName
        {
            get
            {
                return this.exclusionEntityTypeNameField;
            }
            set
            {
                this.exclusionEntityTypeNameField = value;
            }
        }

        /// <remarks/>
        public string regNum
        {
            get
            {
                return this.regNumField;
            }
            set
            {
                this.regNumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime relatedDataPublishedDate
        {
            get
            {
                return this.relatedDataPublishedDateField;
            }
            set
            {
                this.relatedDataPublishedDateField = value;
            }
        }

        /// <remarks/>
        public string placerAgencyName
        {
            get
            {
                return this.placerAgencyNameField;
            }
            set
            {
                this.placerAgencyNameField = value;
            }
        }

        /// <remarks/>
        public string placerAgencyInn
        {
            get
            {
                return this.placerAgencyInnField;
            }
            set
            {
                this.placerAgencyInnField = value;
            }
        }

        /// <remarks/>
        public string placerAgencyKpp
        {
            get
            {
                return this.placerAgencyKppField;
            }
            set
            {
                this.placerAgencyKppField = value;
            }
        }

        /// <remarks/>
        public string baseForExclusionType
        {
            get
            {
                return this.baseForExclusionTypeField;
            }
            set
            {
                this.baseForExclusionTypeField = value;
            }
        }

        /// <remarks/>
        public string baseForExclusionName
        {
            get
            {
                return this.baseForExclusionNameField;
            }
            set
            {
                this.baseForExclusionNameField = value;
            }
        }

        /// <remarks/>
        public string orderAgencyName
        {
            get
            {
                return this.orderAgencyNameField;
            }
            set
            {
                this.orderAgencyNameField = value;
            }
        }

        /// <remarks/>
        public string orderAgencyInn
        {
            get
            {
                return this.orderAgencyInnField;
            }
            set
            {
                this.orderAgencyInnField = value;
            }
        }

        /// <remarks/>
        public string orderAgencyKpp
        {
            get
            {
                return this.orderAgencyKppField;
            }
            set
            {
                this.orderAgencyKppField = value;
            }
        }

        /// <remarks/>
        public string docNameBaseForExclusion
        {
            get
            {
                return this.docNameBaseForExclusionField;
            }
            set
            {
                this.docNameBaseForExclusionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime baseForExclusionDate
        {
            get
            {
                return this.baseForExclusionDateField;
            }
            set
            {
                this.baseForExclusionDateField = value;
            }
        }

        /// <remarks/>
        public string docNumBaseForExclusion
        {
            get
            {
                return this.docNumBaseForExclusionField;
            }
            set
            {
                this.docNumBaseForExclusionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime startConfirmDate
        {
            get
            {
                return this.startConfirmDateField;
            }
            set
            {
                this.startConfirmDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startConfirmDateSpecified
        {
            get
            {
                return this.startConfirmDateFieldSpecified;
            }
            set
            {
                this.startConfirmDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string additionalInfo
        {
            get
            {
                return this.additionalInfoField;
            }
            set
            {
                this.additionalInfoField = value;
            }
        }
    }
}

namespace Costs.Eis.Scheme.Scheme223.Current
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/dishonestSupplier/1")]
    public partial class dishonestSupplierDataType
    {

        private string guidField;

        private customerInfoType placerField;

        private string registrationNumberField;

        private long versionField;

        private bool versionFieldSpecified;

        private dishonestSupplierStatusType statusField;

        private bool statusFieldSpecified;

        private string modificationDescriptionField;

        private string urlEISField;

        private string urlVSRZField;

        private string urlKisRmisField;

        private System.DateTime publicationDateTimeField;

        private bool publicationDateTimeFieldSpecified;

        private System.DateTime createDateTimeField;

        private string applicationNumberField;

        private string applicationGuidField;

        private string includeReasonInfoField;

        private commonApplicationInfoType commonApplicationInfoField;

        private dishonestSupplierApproveStatusType approveStatusField;

        private bool approveStatusFieldSpecified;

        private System.DateTime includeDateField;

        private bool includeDateFieldSpecified;

        private System.DateTime excludeDateField;

        private bool excludeDateFieldSpecified;

        private documentListType attachmentsField;

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public dishonestSupplierStatusType status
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public string applicationNumber
        {
            get
            {
                return this.applicationNumberField;
            }
            set
            {
                this.applicationNumberField = value;
            }
        }

        /// <remarks/>
        public string applicationGuid
        {
            get
            {
                return this.applicationGuidField;
            }
            set
            {
                this.applicationGuidField = value;
            }
        }

        /// <remarks/>
        public string includeReasonInfo
        {
            get
            {
                return this.includeReasonInfoField;
            }
            set
            {
                this.includeReasonInfoField = value;
            }
        }

        /// <remarks/>
        public commonApplicationInfoType commonApplicationInfo
        {
            get
            {
                return this.commonApplicationInfoField;
            }
            set
            {
                this.commonApplicationInfoField = value;
            }
        }

        /// <remarks/>
        public dishonestSupplierApproveStatusType approveStatus
        {
            get
            {
                return this.approveStatusField;
            }
            set
            {
                this.approveStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool approveStatusSpecified
        {
            get
            {
                return this.approveStatusFieldSpecified;
            }
            set
            {
                this.approveStatusFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime includeDate
        {
            get
            {
                return this.includeDateField;
            }
            set
            {
                this.includeDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeDateSpecified
        {
            get
            {
                return this.includeDateFieldSpecified;
            }
            set
            {
                this.includeDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime excludeDate
        {
            get
            {
                return this.excludeDateField;
            }
            set
            {
                this.excludeDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool excludeDateSpecified
        {
            get
            {
                return this.excludeDateFieldSpecified;
            }
            set
            {
                this.excludeDateFieldSpecified = value;
            }
        }

        /// <remarks/>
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
    }
}

namespace Costs.Eis.Scheme.Scheme223.Current
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/dishonestSupplier/1")]
    public partial class commonApplicationInfoType
    {

        private includeReasonType includeReasonField;

        private string includeReasonTextField;

        private customerMainInfoType controlAgencyField;

        private bool topSecretField;

        private supplierInfoType supplierField;

        private purchaseInfoDataType purchaseInfoField;

        private contractInfoType contractInfoField;

        private contractItemType1[] contractItemsField;

        private detachedDepartType detachedDepartField;

        /// <remarks/>
        public includeReasonType includeReason
        {
            get
            {
                return this.includeReasonField;
            }
            set
            {
                this.includeReasonField = value;
            }
        }

        /// <remarks/>
        public string includeReasonText
        {
            get
            {
                return this.includeReasonTextField;
            }
            set
            {
                this.includeReasonTextField = value;
            }
        }

        /// <remarks/>
        public customerMainInfoType controlAgency
        {
            get
            {
                return this.controlAgencyField;
            }
            set
            {
                this.controlAgencyField = value;
            }
        }

        /// <remarks/>
        public bool topSecret
        {
            get
            {
                return this.topSecretField;
            }
            set
            {
                this.topSecretField = value;
            }
        }

        /// <remarks/>
        public supplierInfoType supplier
        {
            get
            {
                return this.supplierField;
            }
            set
            {
                this.supplierField = value;
            }
        }

        /// <remarks/>
        public purchaseInfoDataType purchaseInfo
        {
            get
            {
                return this.purchaseInfoField;
            }
            set
            {
                this.purchaseInfoField = value;
            }
        }

        /// <remarks/>
        public contractInfoType contractInfo
        {
            get
            {
                return this.contractInfoField;
            }
            set
            {
                this.contractInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("contractItem", IsNullable = false)]
        public contractItemType1[] contractItems
        {
            get
            {
                return this.contractItemsField;
            }
            set
            {
                this.contractItemsField = value;
            }
        }

        /// <remarks/>
        public detachedDepartType detachedDepart
        {
            get
            {
                return this.detachedDepartField;
            }
            set
            {
                this.detachedDepartField = value;
            }
        }
    }
}

namespace Costs.Eis.Scheme.Scheme223.Current
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/dishonestSupplier/1")]
    public partial class supplierInfoType
    {

        private string nameField;

        private string innField;

        private string kppField;

        private extendedAddressType addressField;

        private string emailField;

        /// <remarks/>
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

        /// <remarks/>
        public string inn
        {
            get
            {
                return this.innField;
            }
            set
            {
                this.innField = value;
            }
        }

        /// <remarks/>
        public string kpp
        {
            get
            {
                return this.kppField;
            }
            set
            {
                this.kppField = value;
            }
        }

        /// <remarks/>
        public extendedAddressType address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
            }
        }

        /// <remarks/>
        public string email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }
    }
}

namespace Costs.Eis.Scheme.Scheme223.Current
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/types/1")]
    public partial class contractInfoType
    {

        private string contractNumberField;

        private System.DateTime contractDateField;

        private string nameField;

        private object[] itemsField;

        private string fulfillmentDateField;

        private string cancellationReasonField;

        private System.DateTime cancellationJudgmentDateField;

        private bool cancellationJudgmentDateFieldSpecified;

        private System.DateTime cancellationDateField;

        private bool cancellationDateFieldSpecified;

        /// <remarks/>
        public string contractNumber
        {
            get
            {
                return this.contractNumberField;
            }
            set
            {
                this.contractNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime contractDate
        {
            get
            {
                return this.contractDateField;
            }
            set
            {
                this.contractDateField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("currency", typeof(currencyType))]
        [System.Xml.Serialization.XmlElementAttribute("sum", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("sumInfo", typeof(string))]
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

        /// <remarks/>
        public string fulfillmentDate
        {
            get
            {
                return this.fulfillmentDateField;
            }
            set
            {
                this.fulfillmentDateField = value;
            }
        }

        /// <remarks/>
        public string cancellationReason
        {
            get
            {
                return this.cancellationReasonField;
            }
            set
            {
                this.cancellationReasonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime cancellationJudgmentDate
        {
            get
            {
                return this.cancellationJudgmentDateField;
            }
            set
            {
                this.cancellationJudgmentDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cancellationJudgmentDateSpecified
        {
            get
            {
                return this.cancellationJudgmentDateFieldSpecified;
            }
            set
            {
                this.cancellationJudgmentDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime cancellationDate
        {
            get
            {
                return this.cancellationDateField;
            }
            set
            {
                this.cancellationDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cancellationDateSpecified
        {
            get
            {
                return this.cancellationDateFieldSpecified;
            }
            set
            {
                this.cancellationDateFieldSpecified = value;
            }
        }
    }
}

namespace Costs.Eis.Scheme.Scheme223.Current
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/dishonestSupplier/1")]
    public partial class detachedDepartType
    {

        private string nameField;

        private string innField;

        private string kppField;

        private string addressField;

        private string emailField;

        /// <remarks/>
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

        /// <remarks/>
        public string inn
        {
            get
            {
                return this.innField;
            }
            set
            {
                this.innField = value;
            }
        }

        /// <remarks/>
        public string kpp
        {
            get
            {
                return this.kppField;
            }
            set
            {
                this.kppField = value;
            }
        }

        /// <remarks/>
        public string address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
            }
        }

        /// <remarks/>
        public string email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }
    }
}

namespace Costs.Eis.Scheme.Scheme223.Current
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/dishonestSupplier/1")]
    public partial class dishonestApplicationDataType
    {

        private string guidField;

        private customerInfoType placerField;

        private agencyInfoType customerField;

        private System.DateTime publicationDateTimeField;

        private bool publicationDateTimeFieldSpecified;

        private string registrationNumberField;

        private long versionField;

        private bool versionFieldSpecified;

        private string modificationDescriptionField;

        private string urlEISField;

        private string urlVSRZField;

        private string urlKisRmisField;

        private dishonestApplicationStatusType statusField;

        private bool statusFieldSpecified;

        private System.DateTime createDateTimeField;

        private bool createDateTimeFieldSpecified;

        private commonApplicationInfoType commonApplicationInfoField;

        private dishonestApplicationApproveStatusType approveStatusField;

        private bool approveStatusFieldSpecified;

        private System.DateTime reviewDateField;

        private bool reviewDateFieldSpecified;

        private System.DateTime approveDateField;

        private bool approveDateFieldSpecified;

        private System.DateTime rejectionDateField;

        private bool rejectionDateFieldSpecified;

        private string rejectionReasonField;

        private documentListType attachmentsField;

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public agencyInfoType customer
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public dishonestApplicationStatusType status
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createDateTimeSpecified
        {
            get
            {
                return this.createDateTimeFieldSpecified;
            }
            set
            {
                this.createDateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public commonApplicationInfoType commonApplicationInfo
        {
            get
            {
                return this.commonApplicationInfoField;
            }
            set
            {
                this.commonApplicationInfoField = value;
            }
        }

        /// <remarks/>
        public dishonestApplicationApproveStatusType approveStatus
        {
            get
            {
                return this.approveStatusField;
            }
            set
            {
                this.approveStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool approveStatusSpecified
        {
            get
            {
                return this.approveStatusFieldSpecified;
            }
            set
            {
                this.approveStatusFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime reviewDate
        {
            get
            {
                return this.reviewDateField;
            }
            set
            {
                this.reviewDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reviewDateSpecified
        {
            get
            {
                return this.reviewDateFieldSpecified;
            }
            set
            {
                this.reviewDateFieldSpecified = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool approveDateSpecified
        {
            get
            {
                return this.approveDateFieldSpecified;
            }
            set
            {
                this.approveDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime rejectionDate
        {
            get
            {
                return this.rejectionDateField;
            }
            set
            {
                this.rejectionDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rejectionDateSpecified
        {
            get
            {
                return this.rejectionDateFieldSpecified;
            }
            set
            {
                this.rejectionDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string rejectionReason
        {
            get
            {
                return this.rejectionReasonField;
            }
            set
            {
                this.rejectionReasonField = value;
            }
        }

        /// <remarks/>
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
    }
}

namespace Costs.Eis.Scheme.Scheme223.Current
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/dishonestSupplier/1")]
    public partial class dishonestSupplierRejectDataType
    {

        private string guidField;

        private string registrationNumberField;

        private string includeReasonInfoField;

        private string applicationNumberField;

        private commonApplicationInfoType commonApplicationInfoField;

        private string rejectReasonField;

        private System.DateTime createDateTimeField;

        private bool createDateTimeFieldSpecified;

        private System.DateTime publicationDateTimeField;

        private bool publicationDateTimeFieldSpecified;

        private documentListType attachmentsField;

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public string includeReasonInfo
        {
            get
            {
                return this.includeReasonInfoField;
            }
            set
            {
                this.includeReasonInfoField = value;
            }
        }

        /// <remarks/>
        public string applicationNumber
        {
            get
            {
                return this.applicationNumberField;
            }
            set
            {
                this.applicationNumberField = value;
            }
        }

        /// <remarks/>
        public commonApplicationInfoType commonApplicationInfo
        {
            get
            {
                return this.commonApplicationInfoField;
            }
            set
            {
                this.commonApplicationInfoField = value;
            }
        }

        /// <remarks/>
        public string rejectReason
        {
            get
            {
                return this.rejectReasonField;
            }
            set
            {
                this.rejectReasonField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createDateTimeSpecified
        {
            get
            {
                return this.createDateTimeFieldSpecified;
            }
            set
            {
                this.createDateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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
    }
}
