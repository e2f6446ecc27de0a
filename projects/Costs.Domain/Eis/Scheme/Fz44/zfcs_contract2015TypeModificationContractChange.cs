namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeModificationContractChange {
        private zfcs_contract2015TypeModificationContractChangeReason[] reasonField;

        private zfcs_contract2015TypeModificationContractChangeDocument documentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reason")]
        public zfcs_contract2015TypeModificationContractChangeReason[] reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015TypeModificationContractChangeDocument document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
            }
        }
    }
}
