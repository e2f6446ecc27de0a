namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolEF2TypeProtocolLotApplication {
        private zfcs_protocolEF2TypeProtocolLotApplicationPriceOffers priceOffersField;

        private string journalNumberField;

        /// <remarks/>
        public zfcs_protocolEF2TypeProtocolLotApplicationPriceOffers priceOffers {
            get {
                return this.priceOffersField;
            }
            set {
                this.priceOffersField = value;
            }
        }

        /// <remarks/>
        public string journalNumber {
            get {
                return this.journalNumberField;
            }
            set {
                this.journalNumberField = value;
            }
        }

    }
}
