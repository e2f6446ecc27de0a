namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_purchaseProcedureOKDTypeStageOne {

        private zfcs_purchaseProcedureCollectingType collectingField;

        /// <remarks/>
        public zfcs_purchaseProcedureCollectingType collecting {
            get {
                return this.collectingField;
            }
            set {
                this.collectingField = value;
            }
        }

        private zfcs_purchaseProcedureOpeningType openingField;

        /// <remarks/>
        public zfcs_purchaseProcedureOpeningType opening {
            get {
                return this.openingField;
            }
            set {
                this.openingField = value;
            }
        }

        private zfcs_purchaseProcedureScoringPlaceType scoringField;

        /// <remarks/>
        public zfcs_purchaseProcedureScoringPlaceType scoring {
            get {
                return this.scoringField;
            }
            set {
                this.scoringField = value;
            }
        }

        private zfcs_purchaseProcedurePrequalificationType prequalificationField;

        /// <remarks/>
        public zfcs_purchaseProcedurePrequalificationType prequalification {
            get {
                return this.prequalificationField;
            }
            set {
                this.prequalificationField = value;
            }
        }
    }
}
