namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class electronicContractCRKTypeContractConditionsInfoDeliveryPlaceInfo {
        
        private object[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("byGALLAVOInfo", typeof(byGALLAVOInfoType))]
        [System.Xml.Serialization.XmlElementAttribute("byKLADRInfo", typeof(electronicContractCRKTypeContractConditionsInfoDeliveryPlaceInfoByKLADRInfo))]
        [System.Xml.Serialization.XmlElementAttribute("byOKTMOInfo", typeof(electronicContractCRKTypeContractConditionsInfoDeliveryPlaceInfoByOKTMOInfo))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
