namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class electronicContractCRKTypeContractConditionsInfoDeliveryPlaceInfoByKLADRInfo {
        
        private long sidField;
        
        private bool sidFieldSpecified;
        
        private string externalSidField;
        
        private object itemField;
        
        private string deliveryPlaceField;
        
        private electronicContractCRKTypeContractConditionsInfoDeliveryPlaceInfoByKLADRInfoNoKladrForRegionSettlementInfo noKladrForRegionSettlementInfoField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("KLADRInfo", typeof(electronicContractCRKTypeContractConditionsInfoDeliveryPlaceInfoByKLADRInfoKLADRInfo))]
        [System.Xml.Serialization.XmlElementAttribute("countryInfo", typeof(OKSMRef))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public string deliveryPlace {
            get {
                return this.deliveryPlaceField;
            }
            set {
                this.deliveryPlaceField = value;
            }
        }
        
        public electronicContractCRKTypeContractConditionsInfoDeliveryPlaceInfoByKLADRInfoNoKladrForRegionSettlementInfo noKladrForRegionSettlementInfo {
            get {
                return this.noKladrForRegionSettlementInfoField;
            }
            set {
                this.noKladrForRegionSettlementInfoField = value;
            }
        }
    }
}
