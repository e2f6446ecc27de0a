namespace Costs.Eis.Scheme.Fz44 {
    using System.Linq;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class customerRequirementEOK2020TypeContractConditionsInfoDeliveryPlacesInfo : IGallavoOrKladrItems {

        private object[] itemsField;

        public System.Collections.Generic.IEnumerable<IGallavoOrKladr> GallavoOrKladrItems {
            get {
                var items = this.Items;
                if (items == null) {
                    return null;
                }
                return items.Cast<IGallavoOrKladr>();
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("byGALLAVOInfo", typeof(byGALLAVOInfoType))]
        [System.Xml.Serialization.XmlElementAttribute("deliveryPlaceInfo", typeof(kladrPlaceType2))]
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
