namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015SupplierInfoTypeSupplierAccountsDetails {
        private accountDetailsType[] supplierAccountDetailsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("supplierAccountDetails")]
        public accountDetailsType[] supplierAccountDetails {
            get {
                return this.supplierAccountDetailsField;
            }
            set {
                this.supplierAccountDetailsField = value;
            }
        }

    }
}
