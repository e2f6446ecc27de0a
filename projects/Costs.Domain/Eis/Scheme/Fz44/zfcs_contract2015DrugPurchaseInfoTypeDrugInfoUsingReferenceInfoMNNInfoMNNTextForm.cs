namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoMNNTextForm {
        private string mNNNameField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoMNNTextFormDrugChangeInfo drugChangeInfoField;

        /// <remarks/>
        public string MNNName {
            get {
                return this.mNNNameField;
            }
            set {
                this.mNNNameField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoMNNTextFormDrugChangeInfo drugChangeInfo {
            get {
                return this.drugChangeInfoField;
            }
            set {
                this.drugChangeInfoField = value;
            }
        }
    }
}
