using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44 {
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubject {
        
        private object itemField;
        
        private string indexNumField;
        
        private zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubjectProduct productField;
        
        private object item1Field;
        
        private string nomenclatureField;
        
        private zfcs_countryRef originCountryField;
        
        private zfcs_countryRef registrationCountryField;
        
        private string fulfilledCostField;
        
        private string fulfilmentCostRURField;
        
        private string withoutVATFulfilledCostField;
        
        private bool isReturnPositionField;
        
        private bool isReturnPositionFieldSpecified;
        
        private string unitPriceField;
        
        private string unitPriceRURField;
        
        private string withoutVATUnitPriceField;
        
        private zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubjectParentContractSubject parentContractSubjectField;
        
        private bool isMainVehicleField;
        
        private bool isMainVehicleFieldSpecified;
        
        private commonUnitsMeasurementsRef commonUnitMeasurementField;
        
        public zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubject() {
            this.isReturnPositionField = true;
        }
        
        [XmlElement("externalSid", typeof(string))]
        [XmlElement("productInfo", typeof(zfcs_contractProcedure2015SearchProductsAttrsType))]
        [XmlElement("sid", typeof(long))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        public bool sidSpecified {
            get {
                return this.itemField is long;
            }
        }
        public long sid {
            get {
                return (this.itemField as long?).GetValueOrDefault();
            }
        }
        public string externalSid {
            get {
                return this.itemField as string;
            }
        }
        public zfcs_contractProcedure2015SearchProductsAttrsType productInfo {
            get {
                return this.itemField as zfcs_contractProcedure2015SearchProductsAttrsType;
            }
        }
        
        public string indexNum {
            get {
                return this.indexNumField;
            }
            set {
                this.indexNumField = value;
            }
        }
        
        public zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubjectProduct product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        [XmlElement("quantity", typeof(decimal))]
        [XmlElement("volumeTextForm", typeof(string))]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
        public bool quantitySpecified {
            get {
                return this.Item1 is decimal;
            }
        }
        public decimal quantity {
            get {
                return (this.Item1 as decimal?).GetValueOrDefault();
            }
        }
        public bool volumeTextFormSpecified {
            get {
                return this.Item1 is string;
            }
        }
        public string volumeTextForm {
            get {
                return this.Item1 as string;
            }
        }
        
        public string nomenclature {
            get {
                return this.nomenclatureField;
            }
            set {
                this.nomenclatureField = value;
            }
        }
        
        public zfcs_countryRef originCountry {
            get {
                return this.originCountryField;
            }
            set {
                this.originCountryField = value;
            }
        }
        
        public zfcs_countryRef registrationCountry {
            get {
                return this.registrationCountryField;
            }
            set {
                this.registrationCountryField = value;
            }
        }
        
        public string fulfilledCost {
            get {
                return this.fulfilledCostField;
            }
            set {
                this.fulfilledCostField = value;
            }
        }
        
        public string fulfilmentCostRUR {
            get {
                return this.fulfilmentCostRURField;
            }
            set {
                this.fulfilmentCostRURField = value;
            }
        }
        
        public string withoutVATFulfilledCost {
            get {
                return this.withoutVATFulfilledCostField;
            }
            set {
                this.withoutVATFulfilledCostField = value;
            }
        }
        
        public bool isReturnPosition {
            get {
                return this.isReturnPositionField;
            }
            set {
                this.isReturnPositionField = value;
            }
        }
        
        [XmlIgnore()]
        public bool isReturnPositionSpecified {
            get {
                return this.isReturnPositionFieldSpecified;
            }
            set {
                this.isReturnPositionFieldSpecified = value;
            }
        }
        
        public string unitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        public string unitPriceRUR {
            get {
                return this.unitPriceRURField;
            }
            set {
                this.unitPriceRURField = value;
            }
        }
        
        public string withoutVATUnitPrice {
            get {
                return this.withoutVATUnitPriceField;
            }
            set {
                this.withoutVATUnitPriceField = value;
            }
        }
        
        public zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubjectParentContractSubject parentContractSubject {
            get {
                return this.parentContractSubjectField;
            }
            set {
                this.parentContractSubjectField = value;
            }
        }
        
        public bool isMainVehicle {
            get {
                return this.isMainVehicleField;
            }
            set {
                this.isMainVehicleField = value;
            }
        }
        
        [XmlIgnore()]
        public bool isMainVehicleSpecified {
            get {
                return this.isMainVehicleFieldSpecified;
            }
            set {
                this.isMainVehicleFieldSpecified = value;
            }
        }
        
        public commonUnitsMeasurementsRef commonUnitMeasurement {
            get {
                return this.commonUnitMeasurementField;
            }
            set {
                this.commonUnitMeasurementField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015PurchaseObjectInfoType {
        
        private long purchaseObjectSidField;
        
        private bool purchaseObjectSidFieldSpecified;
        
        private string purchaseObjectExternalSidField;
        
        private long electronicContractObjectSidField;
        
        private bool electronicContractObjectSidFieldSpecified;
        
        private string electronicContractExternalSidField;
        
        private long sidField;
        
        private bool sidFieldSpecified;
        
        private string externalSidField;
        
        private string guidField;
        
        private string indexNumField;
        
        private object itemField;
        
        private ItemChoiceType19 itemElementNameField;
        
        private string nameField;
        
        private productHierarchyTypeEnumType hierarchyTypeField;

        private bool hierarchyTypeFieldSpecified;

        private productTypeEnumType typeField;

        private bool typeFieldSpecified;

        private zfcs_contractOKEIType oKEIField;
        
        private zfcs_contract2015PurchaseObjectInfoTypeKTRUNotUsingReason kTRUNotUsingReasonField;
        
        private string priceField;
        
        private string priceRURField;
        
        private string whitoutVATPriceField;
        
        private string whitoutVATPriceRURField;

        private volumeSpecifyingMethodEnum volumeSpecifyingMethodField;

        private bool volumeSpecifyingMethodFieldSpecified;

        private object item1Field;
        
        private string sumField;
        
        private string sumRURField;
        
        private string withoutVATSumField;
        
        private string withoutVATSumRURField;

        private VATRateEnum vATRateField;

        private bool vATRateFieldSpecified;

        private VATRef vATRateInfoField;
        
        private string vATSumField;
        
        private string vATSumRURField;
        
        private zfcs_countryRef[] originCountryField;

        private bool improvedProductReplacementField;

        private bool improvedProductReplacementFieldSpecified;

        private zfcs_contract2015PurchaseObjectInfoTypeParentContractSubject parentContractSubjectField;

        private bool isSoftwareField;

        private bool isSoftwareFieldSpecified;

        private bool isProhibitionForeignPurchaseObjectsField;

        private bool isProhibitionForeignPurchaseObjectsFieldSpecified;

        private registrationNumbersInfoTypeRegistrationNumberInfo[] registrationNumbersInfoField;
        
        public long purchaseObjectSid {
            get {
                return this.purchaseObjectSidField;
            }
            set {
                this.purchaseObjectSidField = value;
            }
        }
        
        [XmlIgnore()]
        public bool purchaseObjectSidSpecified {
            get {
                return this.purchaseObjectSidFieldSpecified;
            }
            set {
                this.purchaseObjectSidFieldSpecified = value;
            }
        }
        
        public string purchaseObjectExternalSid {
            get {
                return this.purchaseObjectExternalSidField;
            }
            set {
                this.purchaseObjectExternalSidField = value;
            }
        }
        
        public long electronicContractObjectSid {
            get {
                return this.electronicContractObjectSidField;
            }
            set {
                this.electronicContractObjectSidField = value;
            }
        }
        
        [XmlIgnore()]
        public bool electronicContractObjectSidSpecified {
            get {
                return this.electronicContractObjectSidFieldSpecified;
            }
            set {
                this.electronicContractObjectSidFieldSpecified = value;
            }
        }
        
        public string electronicContractExternalSid {
            get {
                return this.electronicContractExternalSidField;
            }
            set {
                this.electronicContractExternalSidField = value;
            }
        }
        
        public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        [XmlIgnore()]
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
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public string indexNum {
            get {
                return this.indexNumField;
            }
            set {
                this.indexNumField = value;
            }
        }
        
        [XmlElement("KTRU", typeof(zfcs_contract2015PurchaseObjectInfoTypeKTRU))]
        [XmlElement("OKPD", typeof(zfcs_OKPDRef))]
        [XmlElement("OKPD2", typeof(zfcs_OKPDRef))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [XmlIgnore()]
        public ItemChoiceType19 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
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
        
        public productHierarchyTypeEnumType hierarchyType {
            get {
                return this.hierarchyTypeField;
            }
            set {
                this.hierarchyTypeField = value;
            }
        }
        
        [XmlIgnore()]
        public bool hierarchyTypeSpecified {
            get {
                return this.hierarchyTypeFieldSpecified;
            }
            set {
                this.hierarchyTypeFieldSpecified = value;
            }
        }
        
        public productTypeEnumType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [XmlIgnore()]
        public bool typeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }
        
        public zfcs_contractOKEIType OKEI {
            get {
                return this.oKEIField;
            }
            set {
                this.oKEIField = value;
            }
        }

        public zfcs_contract2015PurchaseObjectInfoTypeKTRUNotUsingReason KTRUNotUsingReason {
            get {
                return this.kTRUNotUsingReasonField;
            }
            set {
                this.kTRUNotUsingReasonField = value;
            }
        }
        
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        public string priceRUR {
            get {
                return this.priceRURField;
            }
            set {
                this.priceRURField = value;
            }
        }
        
        public string whitoutVATPrice {
            get {
                return this.whitoutVATPriceField;
            }
            set {
                this.whitoutVATPriceField = value;
            }
        }
        
        public string whitoutVATPriceRUR {
            get {
                return this.whitoutVATPriceRURField;
            }
            set {
                this.whitoutVATPriceRURField = value;
            }
        }
        
        public volumeSpecifyingMethodEnum volumeSpecifyingMethod {
            get {
                return this.volumeSpecifyingMethodField;
            }
            set {
                this.volumeSpecifyingMethodField = value;
            }
        }
        
        [XmlIgnore()]
        public bool volumeSpecifyingMethodSpecified {
            get {
                return this.volumeSpecifyingMethodFieldSpecified;
            }
            set {
                this.volumeSpecifyingMethodFieldSpecified = value;
            }
        }
        
        [XmlElement("quantity", typeof(decimal))]
        [XmlElement("volumeTextForm", typeof(string))]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
        public bool quantitySpecified {
            get {
                return this.Item1 is decimal;
            }
        }
        public decimal quantity {
            get {
                return (this.Item1 as decimal?).GetValueOrDefault();
            }
        }
        public bool volumeTextFormSpecified {
            get {
                return this.Item1 is string;
            }
        }
        public string volumeTextForm {
            get {
                return this.Item1 as string;
            }
        }
        
        public string sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
        
        public string sumRUR {
            get {
                return this.sumRURField;
            }
            set {
                this.sumRURField = value;
            }
        }
        
        public string withoutVATSum {
            get {
                return this.withoutVATSumField;
            }
            set {
                this.withoutVATSumField = value;
            }
        }
        
        public string withoutVATSumRUR {
            get {
                return this.withoutVATSumRURField;
            }
            set {
                this.withoutVATSumRURField = value;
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
        
        [XmlIgnore()]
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
        
        public string VATSum {
            get {
                return this.vATSumField;
            }
            set {
                this.vATSumField = value;
            }
        }
        
        public string VATSumRUR {
            get {
                return this.vATSumRURField;
            }
            set {
                this.vATSumRURField = value;
            }
        }
        
        [XmlElement("originCountry")]
        public zfcs_countryRef[] originCountry {
            get {
                return this.originCountryField;
            }
            set {
                this.originCountryField = value;
            }
        }

        public bool improvedProductReplacement {
            get {
                return this.improvedProductReplacementField;
            }
            set {
                this.improvedProductReplacementField = value;
            }
        }
        
        [XmlIgnore()]
        public bool improvedProductReplacementSpecified {
            get {
                return this.improvedProductReplacementFieldSpecified;
            }
            set {
                this.improvedProductReplacementFieldSpecified = value;
            }
        }
        
        public zfcs_contract2015PurchaseObjectInfoTypeParentContractSubject parentContractSubject {
            get {
                return this.parentContractSubjectField;
            }
            set {
                this.parentContractSubjectField = value;
            }
        }

        public bool isSoftware {
            get {
                return this.isSoftwareField;
            }
            set {
                this.isSoftwareField = value;
            }
        }
        
        [XmlIgnore()]
        public bool isSoftwareSpecified {
            get {
                return this.isSoftwareFieldSpecified;
            }
            set {
                this.isSoftwareFieldSpecified = value;
            }
        }
        
        public bool isProhibitionForeignPurchaseObjects {
            get {
                return this.isProhibitionForeignPurchaseObjectsField;
            }
            set {
                this.isProhibitionForeignPurchaseObjectsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool isProhibitionForeignPurchaseObjectsSpecified {
            get {
                return this.isProhibitionForeignPurchaseObjectsFieldSpecified;
            }
            set {
                this.isProhibitionForeignPurchaseObjectsFieldSpecified = value;
            }
        }
        
        [XmlArrayItem("registrationNumberInfo", Namespace="http://zakupki.gov.ru/oos/common/1", IsNullable=false)]
        public registrationNumbersInfoTypeRegistrationNumberInfo[] registrationNumbersInfo {
            get {
                return this.registrationNumbersInfoField;
            }
            set {
                this.registrationNumbersInfoField = value;
            }
        }
    }
}
