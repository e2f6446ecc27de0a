namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfo {
        private string MNNNameField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfoPositionTradeName[] positionsTradeNameField;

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
        [System.Xml.Serialization.XmlArrayItemAttribute("positionTradeName", IsNullable=false)]
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfoPositionTradeName[] positionsTradeName {
            get {
                return this.positionsTradeNameField;
            }
            set {
                this.positionsTradeNameField = value;
            }
        }

    }
}
