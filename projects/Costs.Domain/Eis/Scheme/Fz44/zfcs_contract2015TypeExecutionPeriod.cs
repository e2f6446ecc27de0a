namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeExecutionPeriod {
        private zfcs_contract2015TypeExecutionPeriodStage[] stagesField;

        private System.DateTime startDateField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("stage", IsNullable=false)]
        public zfcs_contract2015TypeExecutionPeriodStage[] stages {
            get {
                return this.stagesField;
            }
            set {
                this.stagesField = value;
            }
        }

        /// <remarks/>
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }

    }
}
