namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfo {
        private string ItemsElementNameField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoItems ItemsField;

        private string positionsTradeNameField;

        /// <remarks/>
        public string ItemsElementName {
            get {
                return this.ItemsElementNameField;
            }
            set {
                this.ItemsElementNameField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoItems Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }

        /// <remarks/>
        public string positionsTradeName {
            get {
                return this.positionsTradeNameField;
            }
            set {
                this.positionsTradeNameField = value;
            }
        }

    }
}
