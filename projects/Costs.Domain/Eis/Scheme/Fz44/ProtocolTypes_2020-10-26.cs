namespace Costs.Eis.Scheme.Fz44
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class qualitativeCriterionProtocolOK12020TypeIndicatorsInfo {
        
        private indicatorProtocolOKType[] indicatorInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute("indicatorInfo")]
        public indicatorProtocolOKType[] indicatorInfo {
            get {
                return this.indicatorInfoField;
            }
            set {
                this.indicatorInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class appCommonInfoProtocolMemberType {
        
        private string appNumberField;
        
        private System.DateTime appDTField;
        
        private admissionResultsProtocolMemberTypeAdmissionResultInfo[] admissionResultsInfoField;
        
        public string appNumber {
            get {
                return this.appNumberField;
            }
            set {
                this.appNumberField = value;
            }
        }
        
        public System.DateTime appDT {
            get {
                return this.appDTField;
            }
            set {
                this.appDTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("admissionResultInfo", IsNullable=false)]
        public admissionResultsProtocolMemberTypeAdmissionResultInfo[] admissionResultsInfo {
            get {
                return this.admissionResultsInfoField;
            }
            set {
                this.admissionResultsInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class admissionResultsProtocolMemberTypeAdmissionResultInfo {
        
        private admissionResultsProtocolMemberTypeAdmissionResultInfoCommissionMemberInfo commissionMemberInfoField;
        
        private bool admittedField;
        
        public admissionResultsProtocolMemberTypeAdmissionResultInfoCommissionMemberInfo commissionMemberInfo {
            get {
                return this.commissionMemberInfoField;
            }
            set {
                this.commissionMemberInfoField = value;
            }
        }
        
        public bool admitted {
            get {
                return this.admittedField;
            }
            set {
                this.admittedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class admissionResultsProtocolMemberTypeAdmissionResultInfoCommissionMemberInfo : commissionMemberType1 {
        
        private admissionResultsProtocolMemberTypeAdmissionResultInfoCommissionMemberInfoProtocolMemberNumber protocolMemberNumberField;
        
        private bool protocolMemberNumberFieldSpecified;
        
        public admissionResultsProtocolMemberTypeAdmissionResultInfoCommissionMemberInfoProtocolMemberNumber protocolMemberNumber {
            get {
                return this.protocolMemberNumberField;
            }
            set {
                this.protocolMemberNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocolMemberNumberSpecified {
            get {
                return this.protocolMemberNumberFieldSpecified;
            }
            set {
                this.protocolMemberNumberFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class costCriterionProtocolEOK2020FirstSectionsType {
        
        private costCriterionProtocolEOK2020FirstSectionsCodeEnum codeField;
        
        private indicatorScoreType[] indicatorsInfoField;
        
        private criterionValueProtocolFinalType valueInfoField;
        
        private criterionValueType criterionValueInfoField;
        
        private string addInfoField;
        
        private decimal scoreField;
        
        private bool scoreFieldSpecified;
        
        private decimal normedScoreField;
        
        private bool normedScoreFieldSpecified;
        
        private string offerField;
        
        private string offerTextField;
        
        public costCriterionProtocolEOK2020FirstSectionsCodeEnum code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("indicatorInfo", IsNullable=false)]
        public indicatorScoreType[] indicatorsInfo {
            get {
                return this.indicatorsInfoField;
            }
            set {
                this.indicatorsInfoField = value;
            }
        }
        
        public criterionValueProtocolFinalType valueInfo {
            get {
                return this.valueInfoField;
            }
            set {
                this.valueInfoField = value;
            }
        }
        
        public criterionValueType criterionValueInfo {
            get {
                return this.criterionValueInfoField;
            }
            set {
                this.criterionValueInfoField = value;
            }
        }
        
        public string addInfo {
            get {
                return this.addInfoField;
            }
            set {
                this.addInfoField = value;
            }
        }
        
        public decimal score {
            get {
                return this.scoreField;
            }
            set {
                this.scoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scoreSpecified {
            get {
                return this.scoreFieldSpecified;
            }
            set {
                this.scoreFieldSpecified = value;
            }
        }
        
        public decimal normedScore {
            get {
                return this.normedScoreField;
            }
            set {
                this.normedScoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool normedScoreSpecified {
            get {
                return this.normedScoreFieldSpecified;
            }
            set {
                this.normedScoreFieldSpecified = value;
            }
        }
        
        public string offer {
            get {
                return this.offerField;
            }
            set {
                this.offerField = value;
            }
        }
        
        public string offerText {
            get {
                return this.offerTextField;
            }
            set {
                this.offerTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class indicatorScoreType {

        private long sIdField;

        private bool sIdFieldSpecified;

        private string externalSIdField;

        private string nameField;

        private decimal valueField;

        private string addInfoField;

        private decimal scoreField;

        private decimal normedScoreField;

        private decimal offerField;

        private bool offerFieldSpecified;

        private string offerTextField;

        private scoringType[] indicatorsScoringInfoField;

        public long sId {
            get {
                return this.sIdField;
            }
            set {
                this.sIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sIdSpecified {
            get {
                return this.sIdFieldSpecified;
            }
            set {
                this.sIdFieldSpecified = value;
            }
        }

        public string externalSId {
            get {
                return this.externalSIdField;
            }
            set {
                this.externalSIdField = value;
            }
        }

        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        public decimal value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        public string addInfo {
            get {
                return this.addInfoField;
            }
            set {
                this.addInfoField = value;
            }
        }

        public decimal score {
            get {
                return this.scoreField;
            }
            set {
                this.scoreField = value;
            }
        }

        public decimal normedScore {
            get {
                return this.normedScoreField;
            }
            set {
                this.normedScoreField = value;
            }
        }

        public decimal offer {
            get {
                return this.offerField;
            }
            set {
                this.offerField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool offerSpecified {
            get {
                return this.offerFieldSpecified;
            }
            set {
                this.offerFieldSpecified = value;
            }
        }

        public string offerText {
            get {
                return this.offerTextField;
            }
            set {
                this.offerTextField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("indicatorScoringInfo", IsNullable=false)]
        public scoringType[] indicatorsScoringInfo {
            get {
                return this.indicatorsScoringInfoField;
            }
            set {
                this.indicatorsScoringInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class drugProductInfoFinalProtocolType {
        
        private long sidField;

        private bool sidFieldSpecified;

        private string externalSidField;

        private long notificationSidField;

        private string notificationExternalSIdField;

        private object itemField;

        public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sidSpecified {
            get {
                return this.sidFieldSpecified;
            }
            set {
                this.sidFieldSpecified = value;
            }
        }

        public string externalSid {
            get {
                return this.externalSidField;
            }
            set {
                this.externalSidField = value;
            }
        }

        public long notificationSid {
            get {
                return this.notificationSidField;
            }
            set {
                this.notificationSidField = value;
            }
        }

        public string notificationExternalSId {
            get {
                return this.notificationExternalSIdField;
            }
            set {
                this.notificationExternalSIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("MNNInfoUsingReferenceInfo", typeof(drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfo))]
        [System.Xml.Serialization.XmlElementAttribute("MNNInfoUsingTextForm", typeof(drugProductInfoFinalProtocolTypeMNNInfoUsingTextForm))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfo {
        
        private long notificationSidField;
        private MNNInfoType mNNInfoField;
        private string nameDrugProductField;
        private OKPD2Ref oKPD2InfoField;
        private KTRURef kTRUField;
        private drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoMedicamentalFormInfo medicamentalFormInfoField;
        private drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoDosageInfo dosageInfoField;
        private OKEIRef oKEIInfoField;
        private decimal drugQuantityField;
        private bool drugQuantityFieldSpecified;
        private VATRateEnum vATRateField;
        private bool vATRateFieldSpecified;
        private VATRef vATRateInfoField;
        private expirationDateCustomFormatType expirationDateCustomFormatInfoField;
        private bool isZNVLPField;
        private bool isZNVLPFieldSpecified;
        private bool basicUnitField;
        private bool basicUnitFieldSpecified;
        private registrationNumbersInfoTypeRegistrationNumberInfo[] registrationNumbersInfoField;
        private object itemField;
        
        public drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfo() {
            this.basicUnitField = true;
        }
        
        public long notificationSid {
            get {
                return this.notificationSidField;
            }
            set {
                this.notificationSidField = value;
            }
        }
        
        public MNNInfoType MNNInfo {
            get {
                return this.mNNInfoField;
            }
            set {
                this.mNNInfoField = value;
            }
        }
        
        public string nameDrugProduct {
            get {
                return this.nameDrugProductField;
            }
            set {
                this.nameDrugProductField = value;
            }
        }
        
        public OKPD2Ref OKPD2Info {
            get {
                return this.oKPD2InfoField;
            }
            set {
                this.oKPD2InfoField = value;
            }
        }
        
        public KTRURef KTRU {
            get {
                return this.kTRUField;
            }
            set {
                this.kTRUField = value;
            }
        }
        
        public drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoMedicamentalFormInfo medicamentalFormInfo {
            get {
                return this.medicamentalFormInfoField;
            }
            set {
                this.medicamentalFormInfoField = value;
            }
        }
        
        public drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoDosageInfo dosageInfo {
            get {
                return this.dosageInfoField;
            }
            set {
                this.dosageInfoField = value;
            }
        }
        
        public OKEIRef OKEIInfo {
            get {
                return this.oKEIInfoField;
            }
            set {
                this.oKEIInfoField = value;
            }
        }
        
        public decimal drugQuantity {
            get {
                return this.drugQuantityField;
            }
            set {
                this.drugQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool drugQuantitySpecified {
            get {
                return this.drugQuantityFieldSpecified;
            }
            set {
                this.drugQuantityFieldSpecified = value;
            }
        }
        
        public VATRateEnum VATRate {
            get {
                return this.vATRateField;
            }
            set {
                this.vATRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VATRateSpecified {
            get {
                return this.vATRateFieldSpecified;
            }
            set {
                this.vATRateFieldSpecified = value;
            }
        }
        
        public VATRef VATRateInfo {
            get {
                return this.vATRateInfoField;
            }
            set {
                this.vATRateInfoField = value;
            }
        }
        
        public expirationDateCustomFormatType expirationDateCustomFormatInfo {
            get {
                return this.expirationDateCustomFormatInfoField;
            }
            set {
                this.expirationDateCustomFormatInfoField = value;
            }
        }
        
        public bool isZNVLP {
            get {
                return this.isZNVLPField;
            }
            set {
                this.isZNVLPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isZNVLPSpecified {
            get {
                return this.isZNVLPFieldSpecified;
            }
            set {
                this.isZNVLPFieldSpecified = value;
            }
        }
        
        public bool basicUnit {
            get {
                return this.basicUnitField;
            }
            set {
                this.basicUnitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool basicUnitSpecified {
            get {
                return this.basicUnitFieldSpecified;
            }
            set {
                this.basicUnitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("registrationNumberInfo", Namespace="http://zakupki.gov.ru/oos/common/1", IsNullable=false)]
        public registrationNumbersInfoTypeRegistrationNumberInfo[] registrationNumbersInfo {
            get {
                return this.registrationNumbersInfoField;
            }
            set {
                this.registrationNumbersInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("tradeNamesInfoUsingReferenceInfo", typeof(drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfo))]
        [System.Xml.Serialization.XmlElementAttribute("tradeNamesInfoUsingTextForm", typeof(drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingTextForm))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoMedicamentalFormInfo {
        
        private string medicamentalFormNameField;
        
        public string medicamentalFormName {
            get {
                return this.medicamentalFormNameField;
            }
            set {
                this.medicamentalFormNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoDosageInfo {
        
        private string dosageNameField;
        
        private OKEIRef dosageOKEIField;
        
        private decimal dosageValueField;
        
        private string dosageGRLSValueField;
        
        public string dosageName {
            get {
                return this.dosageNameField;
            }
            set {
                this.dosageNameField = value;
            }
        }
        
        public OKEIRef dosageOKEI {
            get {
                return this.dosageOKEIField;
            }
            set {
                this.dosageOKEIField = value;
            }
        }
        
        public decimal dosageValue {
            get {
                return this.dosageValueField;
            }
            set {
                this.dosageValueField = value;
            }
        }
        
        public string dosageGRLSValue {
            get {
                return this.dosageGRLSValueField;
            }
            set {
                this.dosageGRLSValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfo {
        
        private drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfoTradeNameInfo[] tradeNameInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute("tradeNameInfo")]
        public drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfoTradeNameInfo[] tradeNameInfo {
            get {
                return this.tradeNameInfoField;
            }
            set {
                this.tradeNameInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfoTradeNameInfo {
        
        private long sidField;
        
        private bool sidFieldSpecified;
        
        private long notificationSidField;
        
        private tradeInfoType tradeInfoField;
        
        private string certificateNumberField;
        
        private drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfoTradeNameInfoMedicamentalFormInfo medicamentalFormInfoField;
        
        private drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfoTradeNameInfoDosageInfo dosageInfoField;
        
        private drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfoTradeNameInfoPackagingInfo packagingInfoField;
        
        private decimal consumerDrugQuantityField;
        
        private bool consumerDrugQuantityFieldSpecified;
        
        private decimal consumerPackagingQuantityField;
        
        private bool consumerPackagingQuantityFieldSpecified;
        
        private string certificateKeeperNameField;
        
        private drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfoTradeNameInfoManufacturerInfo manufacturerInfoField;
        
        private registrationNumbersInfoTypeRegistrationNumberInfo[] registrationNumbersInfoField;
        
        public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sidSpecified {
            get {
                return this.sidFieldSpecified;
            }
            set {
                this.sidFieldSpecified = value;
            }
        }
        
        public long notificationSid {
            get {
                return this.notificationSidField;
            }
            set {
                this.notificationSidField = value;
            }
        }
        
        public tradeInfoType tradeInfo {
            get {
                return this.tradeInfoField;
            }
            set {
                this.tradeInfoField = value;
            }
        }
        
        public string certificateNumber {
            get {
                return this.certificateNumberField;
            }
            set {
                this.certificateNumberField = value;
            }
        }
        
        public drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfoTradeNameInfoMedicamentalFormInfo medicamentalFormInfo {
            get {
                return this.medicamentalFormInfoField;
            }
            set {
                this.medicamentalFormInfoField = value;
            }
        }
        
        public drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfoTradeNameInfoDosageInfo dosageInfo {
            get {
                return this.dosageInfoField;
            }
            set {
                this.dosageInfoField = value;
            }
        }
        
        public drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfoTradeNameInfoPackagingInfo packagingInfo {
            get {
                return this.packagingInfoField;
            }
            set {
                this.packagingInfoField = value;
            }
        }
        
        public decimal consumerDrugQuantity {
            get {
                return this.consumerDrugQuantityField;
            }
            set {
                this.consumerDrugQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consumerDrugQuantitySpecified {
            get {
                return this.consumerDrugQuantityFieldSpecified;
            }
            set {
                this.consumerDrugQuantityFieldSpecified = value;
            }
        }
        
        public decimal consumerPackagingQuantity {
            get {
                return this.consumerPackagingQuantityField;
            }
            set {
                this.consumerPackagingQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consumerPackagingQuantitySpecified {
            get {
                return this.consumerPackagingQuantityFieldSpecified;
            }
            set {
                this.consumerPackagingQuantityFieldSpecified = value;
            }
        }
        
        public string certificateKeeperName {
            get {
                return this.certificateKeeperNameField;
            }
            set {
                this.certificateKeeperNameField = value;
            }
        }
        
        public drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfoTradeNameInfoManufacturerInfo manufacturerInfo {
            get {
                return this.manufacturerInfoField;
            }
            set {
                this.manufacturerInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("registrationNumberInfo", Namespace="http://zakupki.gov.ru/oos/common/1", IsNullable=false)]
        public registrationNumbersInfoTypeRegistrationNumberInfo[] registrationNumbersInfo {
            get {
                return this.registrationNumbersInfoField;
            }
            set {
                this.registrationNumbersInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfoTradeNameInfoMedicamentalFormInfo {
        
        private string medicamentalFormNameField;
        
        public string medicamentalFormName {
            get {
                return this.medicamentalFormNameField;
            }
            set {
                this.medicamentalFormNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfoTradeNameInfoDosageInfo {
        
        private string dosageNameField;
        
        private OKEIRef dosageOKEIField;
        
        private decimal dosageValueField;
        
        private string dosageGRLSValueField;
        
        public string dosageName {
            get {
                return this.dosageNameField;
            }
            set {
                this.dosageNameField = value;
            }
        }
        
        public OKEIRef dosageOKEI {
            get {
                return this.dosageOKEIField;
            }
            set {
                this.dosageOKEIField = value;
            }
        }
        
        public decimal dosageValue {
            get {
                return this.dosageValueField;
            }
            set {
                this.dosageValueField = value;
            }
        }
        
        public string dosageGRLSValue {
            get {
                return this.dosageGRLSValueField;
            }
            set {
                this.dosageGRLSValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfoTradeNameInfoPackagingInfo {
        
        private drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfoTradeNameInfoPackagingInfoPrimaryPackagingInfo primaryPackagingInfoField;
        
        private decimal packaging1QuantityField;
        
        private bool packaging1QuantityFieldSpecified;
        
        private int packaging2QuantityField;
        
        private bool packaging2QuantityFieldSpecified;
        
        private decimal sumaryPackagingQuantityField;
        
        private bool sumaryPackagingQuantityFieldSpecified;
        
        private string completenessField;
        
        public drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfoTradeNameInfoPackagingInfoPrimaryPackagingInfo primaryPackagingInfo {
            get {
                return this.primaryPackagingInfoField;
            }
            set {
                this.primaryPackagingInfoField = value;
            }
        }
        
        public decimal packaging1Quantity {
            get {
                return this.packaging1QuantityField;
            }
            set {
                this.packaging1QuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool packaging1QuantitySpecified {
            get {
                return this.packaging1QuantityFieldSpecified;
            }
            set {
                this.packaging1QuantityFieldSpecified = value;
            }
        }
        
        public int packaging2Quantity {
            get {
                return this.packaging2QuantityField;
            }
            set {
                this.packaging2QuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool packaging2QuantitySpecified {
            get {
                return this.packaging2QuantityFieldSpecified;
            }
            set {
                this.packaging2QuantityFieldSpecified = value;
            }
        }
        
        public decimal sumaryPackagingQuantity {
            get {
                return this.sumaryPackagingQuantityField;
            }
            set {
                this.sumaryPackagingQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sumaryPackagingQuantitySpecified {
            get {
                return this.sumaryPackagingQuantityFieldSpecified;
            }
            set {
                this.sumaryPackagingQuantityFieldSpecified = value;
            }
        }
        
        public string completeness {
            get {
                return this.completenessField;
            }
            set {
                this.completenessField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfoTradeNameInfoPackagingInfoPrimaryPackagingInfo {
        
        private string primaryPackagingNameField;
        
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
