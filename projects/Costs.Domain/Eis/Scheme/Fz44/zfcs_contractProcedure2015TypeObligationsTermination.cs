namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedure2015TypeObligationsTermination {
        private zfcs_contractProcedure2015TypeObligationsTerminationReason reasonField;

        private System.DateTime terminationDateField;

        private string addInformationField;

        /// <remarks/>
        public zfcs_contractProcedure2015TypeObligationsTerminationReason reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime terminationDate {
            get {
                return this.terminationDateField;
            }
            set {
                this.terminationDateField = value;
            }
        }

        /// <remarks/>
        public string addInformation {
            get {
                return this.addInformationField;
            }
            set {
                this.addInformationField = value;
            }
        }
    }
}
