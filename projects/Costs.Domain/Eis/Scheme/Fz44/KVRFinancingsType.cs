namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class KVRFinancingsType {
        private KVRFinancingsTypeKVRInfo[] KVRInfoField;

        private int currentYearField;

        private bool currentYearFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KVRInfo")]
        public KVRFinancingsTypeKVRInfo[] KVRInfo {
            get {
                return this.KVRInfoField;
            }
            set {
                this.KVRInfoField = value;
            }
        }

        /// <remarks/>
        public int currentYear {
            get {
                return this.currentYearField;
            }
            set {
                this.currentYearField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentYearSpecified {
            get {
                return this.currentYearFieldSpecified;
            }
            set {
                this.currentYearFieldSpecified = value;
            }
        }

    }
}
