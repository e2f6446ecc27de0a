using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Scheme223.Current
{
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public partial class electronicContractDataType {
        
        private string guidField;
        
        private electronicPlaceInfoType electronicPlaceInfoField;
        
        private string urlEPField;
        
        private string registrationNumberField;
        
        private System.DateTime contractDateField;
        
        private System.DateTime publishDateField;
        
        private bool publishDateFieldSpecified;
        
        private bool hidePurchaseContractField;
        
        private bool hidePurchaseContractFieldSpecified;
        
        private bool forSmallOrMiddleField;
        
        private bool forSmallOrMiddleFieldSpecified;
        
        private string forSmallOrMiddleCodeField;
        
        private string contractGuidField;
        
        private purchaseNoticeInfoType purchaseNoticeInfoField;

        private electronicContractDataTypeProtocolInfo protocolInfoField;

        private customerInfoType customerField;

        private customerInfoType placerField;
        
        private customerInfoType detachedOrgField;
        
        private decimal priceField;
        
        private currencyType currencyField;
        
        private supplierMainType[] supplierInfoField;
        
        private contractBaseLotType lotField;
        
        private documentListType attachmentsField;
        
        private byte[] signatureAuthorizedBodyField;
        
        private powerOfAttorneyType powerOfAttorneyField;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public electronicPlaceInfoType electronicPlaceInfo {
            get {
                return this.electronicPlaceInfoField;
            }
            set {
                this.electronicPlaceInfoField = value;
            }
        }
        
        public string urlEP {
            get {
                return this.urlEPField;
            }
            set {
                this.urlEPField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime contractDate {
            get {
                return this.contractDateField;
            }
            set {
                this.contractDateField = value;
            }
        }
        
        public System.DateTime publishDate {
            get {
                return this.publishDateField;
            }
            set {
                this.publishDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishDateSpecified {
            get {
                return this.publishDateFieldSpecified;
            }
            set {
                this.publishDateFieldSpecified = value;
            }
        }
        
        public bool hidePurchaseContract {
            get {
                return this.hidePurchaseContractField;
            }
            set {
                this.hidePurchaseContractField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hidePurchaseContractSpecified {
            get {
                return this.hidePurchaseContractFieldSpecified;
            }
            set {
                this.hidePurchaseContractFieldSpecified = value;
            }
        }
        
        public bool forSmallOrMiddle {
            get {
                return this.forSmallOrMiddleField;
            }
            set {
                this.forSmallOrMiddleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forSmallOrMiddleSpecified {
            get {
                return this.forSmallOrMiddleFieldSpecified;
            }
            set {
                this.forSmallOrMiddleFieldSpecified = value;
            }
        }
        
        public string forSmallOrMiddleCode {
            get {
                return this.forSmallOrMiddleCodeField;
            }
            set {
                this.forSmallOrMiddleCodeField = value;
            }
        }
        
        public string contractGuid {
            get {
                return this.contractGuidField;
            }
            set {
                this.contractGuidField = value;
            }
        }
        
        public purchaseNoticeInfoType purchaseNoticeInfo {
            get {
                return this.purchaseNoticeInfoField;
            }
            set {
                this.purchaseNoticeInfoField = value;
            }
        }

        public electronicContractDataTypeProtocolInfo protocolInfo {
            get {
                return this.protocolInfoField;
            }
            set {
                this.protocolInfoField = value;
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
        
        public customerInfoType placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
            }
        }
        
        public customerInfoType detachedOrg {
            get {
                return this.detachedOrgField;
            }
            set {
                this.detachedOrgField = value;
            }
        }
        
        public decimal price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("supplierInfo")]
        public supplierMainType[] supplierInfo {
            get {
                return this.supplierInfoField;
            }
            set {
                this.supplierInfoField = value;
            }
        }
        
        public contractBaseLotType lot {
            get {
                return this.lotField;
            }
            set {
                this.lotField = value;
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
        
        public powerOfAttorneyType powerOfAttorney {
            get {
                return this.powerOfAttorneyField;
            }
            set {
                this.powerOfAttorneyField = value;
            }
        }
    }
}
