namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015PurchaseObjectInfoTypeKTRU {
        private zfcs_contract2015PurchaseObjectInfoTypeKTRUOKPD2 OKPD2Field;

        private string codeField;

        /// <remarks/>
        public zfcs_contract2015PurchaseObjectInfoTypeKTRUOKPD2 OKPD2 {
            get {
                return this.OKPD2Field;
            }
            set {
                this.OKPD2Field = value;
            }
        }

        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

    }
}
