namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolOK2TypeProtocolLotApplication {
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
