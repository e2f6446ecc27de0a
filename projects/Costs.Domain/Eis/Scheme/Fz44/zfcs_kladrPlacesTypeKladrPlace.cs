namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_kladrPlacesTypeKladrPlace {
        private object ItemField;

        private string deliveryPlaceField;


        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("country", typeof(zfcs_countryRef))]
        [System.Xml.Serialization.XmlElementAttribute("kladr", typeof(zfcs_kladrType))]
        public object Item {
            get {
                return this.ItemField;
            }
            set {
                this.ItemField = value;
            }
        }

        /// <remarks/>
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
