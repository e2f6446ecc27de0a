namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class stagesInfoTypeStageInfo {
        private stagesInfoTypeStageInfoNonbudgetFinancingInfo nonbudgetFinancingInfoField;

        /// <remarks/>
        public stagesInfoTypeStageInfoNonbudgetFinancingInfo nonbudgetFinancingInfo {
            get {
                return this.nonbudgetFinancingInfoField;
            }
            set {
                this.nonbudgetFinancingInfoField = value;
            }
        }

    }
}
