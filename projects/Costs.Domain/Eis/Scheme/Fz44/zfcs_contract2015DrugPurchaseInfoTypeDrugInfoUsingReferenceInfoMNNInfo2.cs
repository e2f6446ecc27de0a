namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfo2 {
        private string MNNDrugCodeField;

        private string MNNExternalCodeField;

        private string MNNNameField;

        /// <remarks/>
        public string MNNDrugCode {
            get {
                return this.MNNDrugCodeField;
            }
            set {
                this.MNNDrugCodeField = value;
            }
        }

        /// <remarks/>
        public string MNNExternalCode {
            get {
                return this.MNNExternalCodeField;
            }
            set {
                this.MNNExternalCodeField = value;
            }
        }

        /// <remarks/>
        public string MNNName {
            get {
                return this.MNNNameField;
            }
            set {
                this.MNNNameField = value;
            }
        }

    }
}
