using System;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public class drugProductInfoFinalProtocolEMZType {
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

        [System.Xml.Serialization.XmlElementAttribute("MNNInfoUsingReferenceInfo", typeof(drugProductInfoFinalProtocolEMZTypeMNNInfoUsingReferenceInfo))]
        [System.Xml.Serialization.XmlElementAttribute("MNNInfoUsingTextForm", typeof(drugProductInfoFinalProtocolEMZTypeMNNInfoUsingTextForm))]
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public class drugProductInfoFinalProtocolEMZTypeMNNInfoUsingReferenceInfo {

        private long notificationSidField;

        private MNNInfoType mNNInfoField;

        private string nameDrugProductField;

        private OKPD2Ref oKPD2InfoField;

        private KTRURef kTRUField;

        private EKKTRef eKKTField;

        private locCatalogRef locCatalogField;

        private drugProductInfoFinalProtocolEMZTypeMNNInfoUsingReferenceInfoMedicamentalFormInfo medicamentalFormInfoField;

        private drugProductInfoFinalProtocolEMZTypeMNNInfoUsingReferenceInfoDosageInfo dosageInfoField;

        private OKEIRef oKEIInfoField;

        private decimal drugQuantityField;

        private bool drugQuantityFieldSpecified;

        private VATRef vATRateInfoField;

        private bool isZNVLPField;

        private bool isZNVLPFieldSpecified;

        private bool basicUnitField = true;

        private bool basicUnitFieldSpecified;

        private registrationNumbersInfoTypeRegistrationNumberInfo[] registrationNumbersInfoField;

        private object itemField;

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

        public EKKTRef EKKT {
            get {
                return this.eKKTField;
            }
            set {
                this.eKKTField = value;
            }
        }

        public locCatalogRef locCatalog {
            get {
                return this.locCatalogField;
            }
            set {
                this.locCatalogField = value;
            }
        }

        public drugProductInfoFinalProtocolEMZTypeMNNInfoUsingReferenceInfoMedicamentalFormInfo medicamentalFormInfo {
            get {
                return this.medicamentalFormInfoField;
            }
            set {
                this.medicamentalFormInfoField = value;
            }
        }

        public drugProductInfoFinalProtocolEMZTypeMNNInfoUsingReferenceInfoDosageInfo dosageInfo {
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

        public VATRef VATRateInfo {
            get {
                return this.vATRateInfoField;
            }
            set {
                this.vATRateInfoField = value;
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

        [System.Xml.Serialization.XmlArrayItemAttribute("registrationNumberInfo", Namespace = "http://zakupki.gov.ru/oos/common/1", IsNullable = false)]
        public registrationNumbersInfoTypeRegistrationNumberInfo[] registrationNumbersInfo {
            get {
                return this.registrationNumbersInfoField;
            }
            set {
                this.registrationNumbersInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("tradeNamesInfoUsingReferenceInfo", typeof(drugProductInfoFinalProtocolEMZTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfo))]
        [System.Xml.Serialization.XmlElementAttribute("tradeNamesInfoUsingTextForm", typeof(drugProductInfoFinalProtocolEMZTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingTextForm))]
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public class MNNInfoType {

        private string mNNExternalCodeField;

        private string mNNNameField;

        public string MNNExternalCode {
            get {
                return this.mNNExternalCodeField;
            }
            set {
                this.mNNExternalCodeField = value;
            }
        }

        public string MNNName {
            get {
                return this.mNNNameField;
            }
            set {
                this.mNNNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
    public class OKPD2Ref {

        private string oKPDCodeField;

        private string oKPDNameField;

        public string OKPDCode {
            get {
                return this.oKPDCodeField;
            }
            set {
                this.oKPDCodeField = value;
            }
        }

        public string OKPDName {
            get {
                return this.oKPDNameField;
            }
            set {
                this.oKPDNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
    public class KTRURef {

        private string codeField;

        private string nameField;

        private long versionIdField;

        private bool versionIdFieldSpecified;

        private int versionNumberField;

        private bool versionNumberFieldSpecified;

        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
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

        public long versionId {
            get {
                return this.versionIdField;
            }
            set {
                this.versionIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionIdSpecified {
            get {
                return this.versionIdFieldSpecified;
            }
            set {
                this.versionIdFieldSpecified = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
    public class EKKTRef {

        private string codeField;

        private string nameField;

        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
    public class locCatalogRef {

        private string codeField;

        private string nameField;

        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public class drugProductInfoFinalProtocolEMZTypeMNNInfoUsingReferenceInfoMedicamentalFormInfo {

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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public class drugProductInfoFinalProtocolEMZTypeMNNInfoUsingReferenceInfoDosageInfo {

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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
    public class OKEIRef {

        private string codeField;

        private string nationalCodeField;

        private string nameField;

        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        public string nationalCode {
            get {
                return this.nationalCodeField;
            }
            set {
                this.nationalCodeField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/oos/base/1")]
    public class VATRef {

        private string vATCodeField;

        private string vATNameField;

        public string VATCode {
            get {
                return this.vATCodeField;
            }
            set {
                this.vATCodeField = value;
            }
        }

        public string VATName {
            get {
                return this.vATNameField;
            }
            set {
                this.vATNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public class registrationNumbersInfoTypeRegistrationNumberInfo {

        private registrationNumbersInfoTypeRegistrationNumberInfoTypeEquipment typeEquipmentField;

        private bool typeEquipmentFieldSpecified;

        private OKSMRef[] originCountryInfoField;

        private registrationNumbersInfoTypeRegistrationNumberInfoTypeRegistry typeRegistryField;

        private bool typeRegistryFieldSpecified;

        private string registrationNumberField;

        private string scoresField;

        public registrationNumbersInfoTypeRegistrationNumberInfoTypeEquipment typeEquipment {
            get {
                return this.typeEquipmentField;
            }
            set {
                this.typeEquipmentField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeEquipmentSpecified {
            get {
                return this.typeEquipmentFieldSpecified;
            }
            set {
                this.typeEquipmentFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("originCountryInfo")]
        public OKSMRef[] originCountryInfo {
            get {
                return this.originCountryInfoField;
            }
            set {
                this.originCountryInfoField = value;
            }
        }

        public registrationNumbersInfoTypeRegistrationNumberInfoTypeRegistry typeRegistry {
            get {
                return this.typeRegistryField;
            }
            set {
                this.typeRegistryField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeRegistrySpecified {
            get {
                return this.typeRegistryFieldSpecified;
            }
            set {
                this.typeRegistryFieldSpecified = value;
            }
        }

        public string registrationNumber {
            get {
                return this.registrationNumberField;
            }
            set {
                this.registrationNumberField = value;
            }
        }

        public string scores {
            get {
                return this.scoresField;
            }
            set {
                this.scoresField = value;
            }
        }
    }


}
