namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeCustomer {
        private object ItemField;

        private string regNumField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("customerAccountsDetails", typeof(zfcs_contract2015TypeCustomerCustomerAccountsDetails))]
        [System.Xml.Serialization.XmlElementAttribute("separateDepartmentAccountsDetails", typeof(separateDepartmentAccountsDetailsForContractsType))]
        public object Item {
            get {
                return this.ItemField;
            }
            set {
                this.ItemField = value;
            }
        }

        /// <remarks/>
        public string regNum {
            get {
                return this.regNumField;
            }
            set {
                this.regNumField = value;
            }
        }

    }
}
