namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class participantTypeIndividualPersonForeignStateInfo {
        private zfcs_contactPersonType nameInfoField;

        /// <remarks/>
        public zfcs_contactPersonType nameInfo {
            get {
                return this.nameInfoField;
            }
            set {
                this.nameInfoField = value;
            }
        }

        private participantTypeRegisterInRFTaxBodiesInfo registerInRFTaxBodiesInfoField;

        /// <remarks/>
        public participantTypeRegisterInRFTaxBodiesInfo registerInRFTaxBodiesInfo {
            get {
                return this.registerInRFTaxBodiesInfoField;
            }
            set {
                this.registerInRFTaxBodiesInfoField = value;
            }
        }

        private participantTypePlaceOfStayInRegCountryInfo placeOfStayInRegCountryInfoField;

        /// <remarks/>
        public participantTypePlaceOfStayInRegCountryInfo placeOfStayInRegCountryInfo {
            get {
                return this.placeOfStayInRegCountryInfoField;
            }
            set {
                this.placeOfStayInRegCountryInfoField = value;
            }
        }

        private participantTypeIndividualPersonForeignStateInfoPlaceOfStayInRFInfo placeOfStayInRFInfoField;

        /// <remarks/>
        public participantTypeIndividualPersonForeignStateInfoPlaceOfStayInRFInfo placeOfStayInRFInfo {
            get {
                return this.placeOfStayInRFInfoField;
            }
            set {
                this.placeOfStayInRFInfoField = value;
            }
        }
    }
}
