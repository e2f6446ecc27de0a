namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoDosageUser {
        private zfcs_OKEIRef dosageUserOKEIField;

        /// <remarks/>
        public zfcs_OKEIRef dosageUserOKEI {
            get {
                return this.dosageUserOKEIField;
            }
            set {
                this.dosageUserOKEIField = value;
            }
        }
    }
}
