namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015EnforcementType {
        private object ItemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bankGuarantee", typeof(zfcs_contract2015EnforcementTypeBankGuarantee))]
        [System.Xml.Serialization.XmlElementAttribute("cashAccount", typeof(zfcs_contract2015EnforcementTypeCashAccount))]
        public object Item {
            get {
                return this.ItemField;
            }
            set {
                this.ItemField = value;
            }
        }

    }
}
