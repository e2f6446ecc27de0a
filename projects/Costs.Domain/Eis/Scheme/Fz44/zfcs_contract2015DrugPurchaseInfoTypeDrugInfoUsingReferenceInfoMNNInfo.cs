namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfo {
        private ItemsChoiceType6[] ItemsElementNameField;

        private object[] ItemsField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeName[] positionsTradeNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType6[] ItemsElementName {
            get {
                return this.ItemsElementNameField;
            }
            set {
                this.ItemsElementNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MNNDrugCode", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("MNNExternalCode", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("MNNName", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("MNNTextForm", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoMNNTextForm))]
        [System.Xml.Serialization.XmlElementAttribute("dosageUser", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoDosageUser))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("positionTradeName", IsNullable=false)]
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeName[] positionsTradeName {
            get {
                return this.positionsTradeNameField;
            }
            set {
                this.positionsTradeNameField = value;
            }
        }

    }
}
