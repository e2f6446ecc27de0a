namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class electronicContractCRKTypeContractConditionsInfoDeliveryPlaceInfoByOKTMOInfo {
        
        private long sidField;
        
        private bool sidFieldSpecified;
        
        private string externalSidField;
        
        private OKTMORef oKTMOInfoField;
        
        private GALLAVOType gallaVoInfoField;
        
        private string deliveryPlaceField;
        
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
        
        public OKTMORef OKTMOInfo {
            get {
                return this.oKTMOInfoField;
            }
            set {
                this.oKTMOInfoField = value;
            }
        }
        
        public GALLAVOType GALLAVOInfo {
            get {
                return this.gallaVoInfoField;
            }
            set {
                this.gallaVoInfoField = value;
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
    }
}
