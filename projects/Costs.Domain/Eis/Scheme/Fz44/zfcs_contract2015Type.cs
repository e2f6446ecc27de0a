namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_contract2015ControlNCType))]
    public class zfcs_contract2015Type : Costs.Eis.Scheme.Fz44.IContractData
    {

        private long idField;

        private bool idFieldSpecified;

        private string externalIdField;

        private System.DateTime directDateField;

        private bool directDateFieldSpecified;

        private System.DateTime placementDateField;

        private bool placementDateFieldSpecified;

        private System.DateTime publishDateField;

        private bool publishDateFieldSpecified;

        private int versionNumberField;

        private bool versionNumberFieldSpecified;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeFoundation foundationField;

        private bool conclusionContractSt95Ch171Field;

        private bool conclusionContractSt95Ch171FieldSpecified;

        private bool notPublishedOnEISSt103Ch5P3Field;

        private bool notPublishedOnEISSt103Ch5P3FieldSpecified;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeCustomer customerField;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015TypePlacer placerField;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeKOInfo kOInfoField;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeFinances financesField;

        private System.DateTime protocolDateField;

        private bool protocolDateFieldSpecified;

        private string documentBaseField;

        private string documentCodeField;

        private System.DateTime signDateField;

        private bool signDateFieldSpecified;

        private string regNumField;

        private string numberField;

        private string contractSubjectField;

        private bool isOptimyStartField;

        private bool isOptimyStartFieldSpecified;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeConstructionWorksInfo constructionWorksInfoField;

        private Costs.Eis.Scheme.Fz44.bankSupportContractRequiredInfoType bankSupportContractRequiredInfoField;

        private Costs.Eis.Scheme.Fz44.bankSupportContractRequiredInfo2020Type bankSupportCRNewInfoField;

        private string treasurySupportContractSumField;

        private string defenseContractNumberField;

        private bool isGOZField;

        private bool isGOZFieldSpecified;

        private string iGKField;

        private bool contractLifeCycleField;

        private bool contractLifeCycleFieldSpecified;

        private bool isResidentialPremisesPurchaseField;

        private bool isResidentialPremisesPurchaseFieldSpecified;

        private bool isDDUField;

        private bool isDDUFieldSpecified;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015TypePriceInfo priceInfoField;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeAdvancePaymentSum advancePaymentSumField;

        private bool isSMPOrSONOTenderField;

        private bool isSMPOrSONOTenderFieldSpecified;

        private bool isSMPOrSONOEngageField;

        private bool isSMPOrSONOEngageFieldSpecified;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeSubContractorsSum subContractorsSumField;

        private int quantityContractStagesField;

        private bool quantityContractStagesFieldSpecified;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeExecutionPeriod executionPeriodField;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015EnforcementType enforcementField;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015EnforcementType subsequentMaintenanceEnforcementField;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeNPAsInfo[] st14InfoField;

        private bool isSt14NationalTreatmentField;

        private bool isSt14NationalTreatmentFieldSpecified;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeQualityGuaranteeInfo qualityGuaranteeInfoField;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015BankGuaranteeReturnTypeGuaranteeReturn[] guaranteeReturnsField;

        private string energyServiceContractInfoField;

        private Costs.Eis.Scheme.Fz44.deliveryPlaceInfoType deliveryPlaceInfoField;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeProducts productsField;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015SupplierType[] suppliersField;

        private Costs.Eis.Scheme.Fz44.counterpartyForPayingPenaltiesAndTaxesType[] counterpartiesInfoField;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015SupplierInfoType[] suppliersInfoField;

        private Costs.Eis.Scheme.Fz44.thirdParticipantInfoTypeThirdParticipantInfo[] thirdParticipantsInfoField;

        private string hrefField;

        private Costs.Eis.Scheme.Fz44.zfcs_contractprintFormType printFormField;

        private Costs.Eis.Scheme.Fz44.zfcs_extPrintFormType extPrintFormField;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeScanDocuments scanDocumentsField;

        private Costs.Eis.Scheme.Fz44.zfcs_contractattachmentType[] medicalDocumentsField;

        private Costs.Eis.Scheme.Fz44.zfcs_contractattachmentType[] singleSupplierP25Part1St93DocumentsField;

        private Costs.Eis.Scheme.Fz44.zfcs_contractattachmentType budgetObligationsField;

        private Costs.Eis.Scheme.Fz44.zfcs_contractattachmentType[] attachmentsField;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeModification modificationField;

        private Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeAddInformationFromClassifiers addInformationFromClassifiersField;

        private Costs.Eis.Scheme.Fz44.zfcs_contractcontractStageType currentContractStageField;

        private bool currentContractStageFieldSpecified;

        private bool okpd2okved2Field;

        private bool okpd2okved2FieldSpecified;

        private bool isUnilateralRefusalField;

        private bool isUnilateralRefusalFieldSpecified;

        private bool isInvalidField;

        private bool isInvalidFieldSpecified;

        private bool isIncludeKOKSField;

        private bool isIncludeKOKSFieldSpecified;

        private bool useProgramRightsField;

        private bool useProgramRightsFieldSpecified;

        private bool isElectronicContractExternalSidField;

        private bool isElectronicContractExternalSidFieldSpecified;

        private System.DateTime purchaseFromDateField;

        private bool purchaseFromDateFieldSpecified;

        private schemeVersionType schemeVersionField;

        public string RegNum
        {
            get
            {
                return this.regNum;
            }
        }

        public System.DateTime SignDate
        {
            get
            {
                return this.signDate;
            }
        }

        public zfcs_contract2015Type()
        {
            this.notPublishedOnEISSt103Ch5P3Field = true;
            this.isGOZField = true;
        }

        /// <remarks/>
        public long id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified
        {
            get
            {
                return this.idFieldSpecified;
            }
            set
            {
                this.idFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string externalId
        {
            get
            {
                return this.externalIdField;
            }
            set
            {
                this.externalIdField = value;
            }
        }

        /// <remarks/>
        public System.DateTime directDate
        {
            get
            {
                return this.directDateField;
            }
            set
            {
                this.directDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directDateSpecified
        {
            get
            {
                return this.directDateFieldSpecified;
            }
            set
            {
                this.directDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime placementDate
        {
            get
            {
                return this.placementDateField;
            }
            set
            {
                this.placementDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool placementDateSpecified
        {
            get
            {
                return this.placementDateFieldSpecified;
            }
            set
            {
                this.placementDateFieldSpecified = value;
            }
        }

        /// <remarks/>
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
        public int versionNumber
        {
            get
            {
                return this.versionNumberField;
            }
            set
            {
                this.versionNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionNumberSpecified
        {
            get
            {
                return this.versionNumberFieldSpecified;
            }
            set
            {
                this.versionNumberFieldSpecified = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeFoundation foundation
        {
            get
            {
                return this.foundationField;
            }
            set
            {
                this.foundationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("conclusionContractSt95Ch17.1")]
        public bool conclusionContractSt95Ch171
        {
            get
            {
                return this.conclusionContractSt95Ch171Field;
            }
            set
            {
                this.conclusionContractSt95Ch171Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool conclusionContractSt95Ch171Specified
        {
            get
            {
                return this.conclusionContractSt95Ch171FieldSpecified;
            }
            set
            {
                this.conclusionContractSt95Ch171FieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool notPublishedOnEISSt103Ch5P3
        {
            get
            {
                return this.notPublishedOnEISSt103Ch5P3Field;
            }
            set
            {
                this.notPublishedOnEISSt103Ch5P3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notPublishedOnEISSt103Ch5P3Specified
        {
            get
            {
                return this.notPublishedOnEISSt103Ch5P3FieldSpecified;
            }
            set
            {
                this.notPublishedOnEISSt103Ch5P3FieldSpecified = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeCustomer customer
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
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015TypePlacer placer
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
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeKOInfo KOInfo
        {
            get
            {
                return this.kOInfoField;
            }
            set
            {
                this.kOInfoField = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeFinances finances
        {
            get
            {
                return this.financesField;
            }
            set
            {
                this.financesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime protocolDate
        {
            get
            {
                return this.protocolDateField;
            }
            set
            {
                this.protocolDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocolDateSpecified
        {
            get
            {
                return this.protocolDateFieldSpecified;
            }
            set
            {
                this.protocolDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string documentBase
        {
            get
            {
                return this.documentBaseField;
            }
            set
            {
                this.documentBaseField = value;
            }
        }

        /// <remarks/>
        public string documentCode
        {
            get
            {
                return this.documentCodeField;
            }
            set
            {
                this.documentCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime signDate
        {
            get
            {
                return this.signDateField;
            }
            set
            {
                this.signDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signDateSpecified
        {
            get
            {
                return this.signDateFieldSpecified;
            }
            set
            {
                this.signDateFieldSpecified = value;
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
        public string number
        {
            get
            {
                return this.numberField;
            }
            set
            {
                this.numberField = value;
            }
        }

        /// <remarks/>
        public string contractSubject
        {
            get
            {
                return this.contractSubjectField;
            }
            set
            {
                this.contractSubjectField = value;
            }
        }

        /// <remarks/>
        public bool isOptimyStart
        {
            get
            {
                return this.isOptimyStartField;
            }
            set
            {
                this.isOptimyStartField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isOptimyStartSpecified
        {
            get
            {
                return this.isOptimyStartFieldSpecified;
            }
            set
            {
                this.isOptimyStartFieldSpecified = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeConstructionWorksInfo constructionWorksInfo
        {
            get
            {
                return this.constructionWorksInfoField;
            }
            set
            {
                this.constructionWorksInfoField = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.bankSupportContractRequiredInfoType bankSupportContractRequiredInfo
        {
            get
            {
                return this.bankSupportContractRequiredInfoField;
            }
            set
            {
                this.bankSupportContractRequiredInfoField = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.bankSupportContractRequiredInfo2020Type bankSupportCRNewInfo
        {
            get
            {
                return this.bankSupportCRNewInfoField;
            }
            set
            {
                this.bankSupportCRNewInfoField = value;
            }
        }

        /// <remarks/>
        public string treasurySupportContractSum
        {
            get
            {
                return this.treasurySupportContractSumField;
            }
            set
            {
                this.treasurySupportContractSumField = value;
            }
        }

        /// <remarks/>
        public string defenseContractNumber
        {
            get
            {
                return this.defenseContractNumberField;
            }
            set
            {
                this.defenseContractNumberField = value;
            }
        }

        /// <remarks/>
        public bool isGOZ
        {
            get
            {
                return this.isGOZField;
            }
            set
            {
                this.isGOZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isGOZSpecified
        {
            get
            {
                return this.isGOZFieldSpecified;
            }
            set
            {
                this.isGOZFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string IGK
        {
            get
            {
                return this.iGKField;
            }
            set
            {
                this.iGKField = value;
            }
        }

        /// <remarks/>
        public bool contractLifeCycle
        {
            get
            {
                return this.contractLifeCycleField;
            }
            set
            {
                this.contractLifeCycleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractLifeCycleSpecified
        {
            get
            {
                return this.contractLifeCycleFieldSpecified;
            }
            set
            {
                this.contractLifeCycleFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isResidentialPremisesPurchase
        {
            get
            {
                return this.isResidentialPremisesPurchaseField;
            }
            set
            {
                this.isResidentialPremisesPurchaseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isResidentialPremisesPurchaseSpecified
        {
            get
            {
                return this.isResidentialPremisesPurchaseFieldSpecified;
            }
            set
            {
                this.isResidentialPremisesPurchaseFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isDDU
        {
            get
            {
                return this.isDDUField;
            }
            set
            {
                this.isDDUField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDDUSpecified
        {
            get
            {
                return this.isDDUFieldSpecified;
            }
            set
            {
                this.isDDUFieldSpecified = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015TypePriceInfo priceInfo
        {
            get
            {
                return this.priceInfoField;
            }
            set
            {
                this.priceInfoField = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeAdvancePaymentSum advancePaymentSum
        {
            get
            {
                return this.advancePaymentSumField;
            }
            set
            {
                this.advancePaymentSumField = value;
            }
        }

        /// <remarks/>
        public bool isSMPOrSONOTender
        {
            get
            {
                return this.isSMPOrSONOTenderField;
            }
            set
            {
                this.isSMPOrSONOTenderField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSMPOrSONOTenderSpecified
        {
            get
            {
                return this.isSMPOrSONOTenderFieldSpecified;
            }
            set
            {
                this.isSMPOrSONOTenderFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isSMPOrSONOEngage
        {
            get
            {
                return this.isSMPOrSONOEngageField;
            }
            set
            {
                this.isSMPOrSONOEngageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSMPOrSONOEngageSpecified
        {
            get
            {
                return this.isSMPOrSONOEngageFieldSpecified;
            }
            set
            {
                this.isSMPOrSONOEngageFieldSpecified = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeSubContractorsSum subContractorsSum
        {
            get
            {
                return this.subContractorsSumField;
            }
            set
            {
                this.subContractorsSumField = value;
            }
        }

        /// <remarks/>
        public int quantityContractStages
        {
            get
            {
                return this.quantityContractStagesField;
            }
            set
            {
                this.quantityContractStagesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantityContractStagesSpecified
        {
            get
            {
                return this.quantityContractStagesFieldSpecified;
            }
            set
            {
                this.quantityContractStagesFieldSpecified = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeExecutionPeriod executionPeriod
        {
            get
            {
                return this.executionPeriodField;
            }
            set
            {
                this.executionPeriodField = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015EnforcementType enforcement
        {
            get
            {
                return this.enforcementField;
            }
            set
            {
                this.enforcementField = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015EnforcementType subsequentMaintenanceEnforcement
        {
            get
            {
                return this.subsequentMaintenanceEnforcementField;
            }
            set
            {
                this.subsequentMaintenanceEnforcementField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("NPAsInfo", IsNullable=false)]
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeNPAsInfo[] st14Info
        {
            get
            {
                return this.st14InfoField;
            }
            set
            {
                this.st14InfoField = value;
            }
        }

        /// <remarks/>
        public bool isSt14NationalTreatment
        {
            get
            {
                return this.isSt14NationalTreatmentField;
            }
            set
            {
                this.isSt14NationalTreatmentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSt14NationalTreatmentSpecified
        {
            get
            {
                return this.isSt14NationalTreatmentFieldSpecified;
            }
            set
            {
                this.isSt14NationalTreatmentFieldSpecified = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeQualityGuaranteeInfo qualityGuaranteeInfo
        {
            get
            {
                return this.qualityGuaranteeInfoField;
            }
            set
            {
                this.qualityGuaranteeInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("guaranteeReturn", IsNullable=false)]
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015BankGuaranteeReturnTypeGuaranteeReturn[] guaranteeReturns
        {
            get
            {
                return this.guaranteeReturnsField;
            }
            set
            {
                this.guaranteeReturnsField = value;
            }
        }

        /// <remarks/>
        public string energyServiceContractInfo
        {
            get
            {
                return this.energyServiceContractInfoField;
            }
            set
            {
                this.energyServiceContractInfoField = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.deliveryPlaceInfoType deliveryPlaceInfo
        {
            get
            {
                return this.deliveryPlaceInfoField;
            }
            set
            {
                this.deliveryPlaceInfoField = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeProducts products
        {
            get
            {
                return this.productsField;
            }
            set
            {
                this.productsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("supplier", IsNullable=false)]
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015SupplierType[] suppliers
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
        [System.Xml.Serialization.XmlArrayItemAttribute("counterpartyInfo", IsNullable=false)]
        public Costs.Eis.Scheme.Fz44.counterpartyForPayingPenaltiesAndTaxesType[] counterpartiesInfo
        {
            get
            {
                return this.counterpartiesInfoField;
            }
            set
            {
                this.counterpartiesInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("supplierInfo", IsNullable=false)]
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015SupplierInfoType[] suppliersInfo
        {
            get
            {
                return this.suppliersInfoField;
            }
            set
            {
                this.suppliersInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("thirdParticipantInfo", Namespace="http://zakupki.gov.ru/oos/common/1", IsNullable=false)]
        public Costs.Eis.Scheme.Fz44.thirdParticipantInfoTypeThirdParticipantInfo[] thirdParticipantsInfo
        {
            get
            {
                return this.thirdParticipantsInfoField;
            }
            set
            {
                this.thirdParticipantsInfoField = value;
            }
        }

        /// <remarks/>
        public string href
        {
            get
            {
                return this.hrefField;
            }
            set
            {
                this.hrefField = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.zfcs_contractprintFormType printForm
        {
            get
            {
                return this.printFormField;
            }
            set
            {
                this.printFormField = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.zfcs_extPrintFormType extPrintForm
        {
            get
            {
                return this.extPrintFormField;
            }
            set
            {
                this.extPrintFormField = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeScanDocuments scanDocuments
        {
            get
            {
                return this.scanDocumentsField;
            }
            set
            {
                this.scanDocumentsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public Costs.Eis.Scheme.Fz44.zfcs_contractattachmentType[] medicalDocuments
        {
            get
            {
                return this.medicalDocumentsField;
            }
            set
            {
                this.medicalDocumentsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public Costs.Eis.Scheme.Fz44.zfcs_contractattachmentType[] singleSupplierP25Part1St93Documents
        {
            get
            {
                return this.singleSupplierP25Part1St93DocumentsField;
            }
            set
            {
                this.singleSupplierP25Part1St93DocumentsField = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.zfcs_contractattachmentType budgetObligations
        {
            get
            {
                return this.budgetObligationsField;
            }
            set
            {
                this.budgetObligationsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public Costs.Eis.Scheme.Fz44.zfcs_contractattachmentType[] attachments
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

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeModification modification
        {
            get
            {
                return this.modificationField;
            }
            set
            {
                this.modificationField = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.zfcs_contract2015TypeAddInformationFromClassifiers addInformationFromClassifiers
        {
            get
            {
                return this.addInformationFromClassifiersField;
            }
            set
            {
                this.addInformationFromClassifiersField = value;
            }
        }

        /// <remarks/>
        public Costs.Eis.Scheme.Fz44.zfcs_contractcontractStageType currentContractStage
        {
            get
            {
                return this.currentContractStageField;
            }
            set
            {
                this.currentContractStageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentContractStageSpecified
        {
            get
            {
                return this.currentContractStageFieldSpecified;
            }
            set
            {
                this.currentContractStageFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool okpd2okved2
        {
            get
            {
                return this.okpd2okved2Field;
            }
            set
            {
                this.okpd2okved2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool okpd2okved2Specified
        {
            get
            {
                return this.okpd2okved2FieldSpecified;
            }
            set
            {
                this.okpd2okved2FieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isUnilateralRefusal
        {
            get
            {
                return this.isUnilateralRefusalField;
            }
            set
            {
                this.isUnilateralRefusalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isUnilateralRefusalSpecified
        {
            get
            {
                return this.isUnilateralRefusalFieldSpecified;
            }
            set
            {
                this.isUnilateralRefusalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isInvalid
        {
            get
            {
                return this.isInvalidField;
            }
            set
            {
                this.isInvalidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isInvalidSpecified
        {
            get
            {
                return this.isInvalidFieldSpecified;
            }
            set
            {
                this.isInvalidFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isIncludeKOKS
        {
            get
            {
                return this.isIncludeKOKSField;
            }
            set
            {
                this.isIncludeKOKSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isIncludeKOKSSpecified
        {
            get
            {
                return this.isIncludeKOKSFieldSpecified;
            }
            set
            {
                this.isIncludeKOKSFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool useProgramRights
        {
            get
            {
                return this.useProgramRightsField;
            }
            set
            {
                this.useProgramRightsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useProgramRightsSpecified
        {
            get
            {
                return this.useProgramRightsFieldSpecified;
            }
            set
            {
                this.useProgramRightsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isElectronicContractExternalSid
        {
            get
            {
                return this.isElectronicContractExternalSidField;
            }
            set
            {
                this.isElectronicContractExternalSidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isElectronicContractExternalSidSpecified
        {
            get
            {
                return this.isElectronicContractExternalSidFieldSpecified;
            }
            set
            {
                this.isElectronicContractExternalSidFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime purchaseFromDate
        {
            get
            {
                return this.purchaseFromDateField;
            }
            set
            {
                this.purchaseFromDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseFromDateSpecified
        {
            get
            {
                return this.purchaseFromDateFieldSpecified;
            }
            set
            {
                this.purchaseFromDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public Costs.Eis.Scheme.Fz44.schemeVersionType schemeVersion
        {
            get
            {
                return this.schemeVersionField;
            }
            set
            {
                this.schemeVersionField = value;
            }
        }
    }
}
