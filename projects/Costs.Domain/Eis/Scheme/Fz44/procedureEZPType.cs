namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class procedureEZPType {
        private procedureCollectingType collectingInfoField;

        private procedureEZPTypeScoringInfo scoringInfoField;


        /// <remarks/>
        public procedureCollectingType collectingInfo {
            get {
                return this.collectingInfoField;
            }
            set {
                this.collectingInfoField = value;
            }
        }

        /// <remarks/>
        public procedureEZPTypeScoringInfo scoringInfo {
            get {
                return this.scoringInfoField;
            }
            set {
                this.scoringInfoField = value;
            }
        }

    }
}
