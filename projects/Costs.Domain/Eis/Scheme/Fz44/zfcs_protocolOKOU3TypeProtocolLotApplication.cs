namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolOKOU3TypeProtocolLotApplication {
        private string journalNumberField;

        /// <remarks/>
        public string journalNumber {
            get {
                return this.journalNumberField;
            }
            set {
                this.journalNumberField = value;
            }
        }

        private zfcs_admissionResultsAdmissionResult[] admissionResultsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("admissionResult", IsNullable=false)]
        public zfcs_admissionResultsAdmissionResult[] admissionResults {
            get {
                return this.admissionResultsField;
            }
            set {
                this.admissionResultsField = value;
            }
        }

        private zfcs_applicationAdmittedInfoType admittedInfoField;

        /// <remarks/>
        public zfcs_applicationAdmittedInfoType admittedInfo {
            get {
                return this.admittedInfoField;
            }
            set {
                this.admittedInfoField = value;
            }
        }

    }
}
