namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfoMNNInfo {
        private string MNNNameField;

        private string MNNExternalCodeField;

        /// <remarks/>
        public string MNNName {
            get {
                return this.MNNNameField;
            }
            set {
                this.MNNNameField = value;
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

    }
}
