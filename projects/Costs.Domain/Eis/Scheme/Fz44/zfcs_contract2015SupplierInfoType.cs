namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015SupplierInfoType {
        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("individualPersonForeignState", typeof(zfcs_contract2015SupplierInfoTypeIndividualPersonForeignState))]
        [System.Xml.Serialization.XmlElementAttribute("individualPersonForeignStateisCulture", typeof(zfcs_contract2015SupplierInfoTypeIndividualPersonForeignStateisCulture))]
        [System.Xml.Serialization.XmlElementAttribute("individualPersonRF", typeof(zfcs_contract2015SupplierInfoTypeIndividualPersonRF))]
        [System.Xml.Serialization.XmlElementAttribute("individualPersonRFisCulture", typeof(zfcs_contract2015SupplierInfoTypeIndividualPersonRFisCulture))]
        [System.Xml.Serialization.XmlElementAttribute("individualPersonRFIndEntr", typeof(zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntr))]
        [System.Xml.Serialization.XmlElementAttribute("individualPersonRFIndEntrisCulture", typeof(zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntrisCulture))]
        [System.Xml.Serialization.XmlElementAttribute("legalEntityForeignState", typeof(zfcs_contract2015SupplierInfoTypeLegalEntityForeignState))]
        [System.Xml.Serialization.XmlElementAttribute("legalEntityRF", typeof(zfcs_contract2015SupplierInfoTypeLegalEntityRF))]
        [System.Xml.Serialization.XmlElementAttribute("supplierAccountsDetails", typeof(zfcs_contract2015SupplierInfoTypeSupplierAccountsDetails))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

    }
}
