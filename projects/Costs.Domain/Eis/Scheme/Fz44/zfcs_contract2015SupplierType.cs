namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015SupplierType {
        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("individualPersonForeignState", typeof(zfcs_contract2015SupplierTypeIndividualPersonForeignState))]
        [System.Xml.Serialization.XmlElementAttribute("individualPersonForeignStateisCulture", typeof(zfcs_contract2015SupplierTypeIndividualPersonForeignStateisCulture))]
        [System.Xml.Serialization.XmlElementAttribute("individualPersonRF", typeof(zfcs_contract2015SupplierTypeIndividualPersonRF))]
        [System.Xml.Serialization.XmlElementAttribute("individualPersonRFisCulture", typeof(zfcs_contract2015SupplierTypeIndividualPersonRFisCulture))]
        [System.Xml.Serialization.XmlElementAttribute("legalEntityForeignState", typeof(zfcs_contract2015SupplierTypeLegalEntityForeignState))]
        [System.Xml.Serialization.XmlElementAttribute("legalEntityRF", typeof(zfcs_contract2015SupplierTypeLegalEntityRF))]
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
