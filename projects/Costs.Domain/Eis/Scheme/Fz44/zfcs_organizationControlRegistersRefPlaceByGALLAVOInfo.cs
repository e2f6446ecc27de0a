namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_organizationControlRegistersRefPlaceByGALLAVOInfo {
        
        private GALLAVOType gallaVoInfoField;
        
        private string deliveryPlaceField;
        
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
