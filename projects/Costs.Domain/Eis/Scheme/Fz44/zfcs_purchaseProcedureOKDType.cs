namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_purchaseProcedureOKDType {


        private zfcs_purchaseProcedureOKDTypeStageOne stageOneField;

        /// <remarks/>
        public zfcs_purchaseProcedureOKDTypeStageOne stageOne {
            get {
                return this.stageOneField;
            }
            set {
                this.stageOneField = value;
            }
        }

        private zfcs_purchaseProcedureOKDTypeStageTwo stageTwoField;

        /// <remarks/>
        public zfcs_purchaseProcedureOKDTypeStageTwo stageTwo {
            get {
                return this.stageTwoField;
            }
            set {
                this.stageTwoField = value;
            }
        }
    }
}
