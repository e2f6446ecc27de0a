namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class protocolEOK2020FinalTypeProtocolInfoApplicationInfoAdmittedInfoAppAdmittedInfo {
        private int appRatingField;

        /// <remarks/>
        public int appRating {
            get {
                return this.appRatingField;
            }
            set {
                this.appRatingField = value;
            }
        }

        private protocolEOK2020FinalTypeProtocolInfoApplicationInfoAdmittedInfoAppAdmittedInfoConditionScoringInfo[] conditionsScoringInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("conditionScoringInfo", IsNullable=false)]
        public protocolEOK2020FinalTypeProtocolInfoApplicationInfoAdmittedInfoAppAdmittedInfoConditionScoringInfo[] conditionsScoringInfo {
            get {
                return this.conditionsScoringInfoField;
            }
            set {
                this.conditionsScoringInfoField = value;
            }
        }
    }
}
