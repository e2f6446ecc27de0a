namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class deliveryPlaceInfoTypeByOKTMOInfo {
        private string deliveryPlaceField;

        private deliveryPlaceInfoTypeByOKTMOInfoOKTMOInfo OKTMOInfoField;

        private deliveryPlaceInfoTypeByOKTMOInfoGALLAVOInfo GALLAVOInfoField;

        /// <remarks/>
        public string deliveryPlace {
            get {
                return this.deliveryPlaceField;
            }
            set {
                this.deliveryPlaceField = value;
            }
        }

        /// <remarks/>
        public deliveryPlaceInfoTypeByOKTMOInfoOKTMOInfo OKTMOInfo {
            get {
                return this.OKTMOInfoField;
            }
            set {
                this.OKTMOInfoField = value;
            }
        }

        /// <remarks/>
        public deliveryPlaceInfoTypeByOKTMOInfoGALLAVOInfo GALLAVOInfo {
            get {
                return this.GALLAVOInfoField;
            }
            set {
                this.GALLAVOInfoField = value;
            }
        }

    }
}
