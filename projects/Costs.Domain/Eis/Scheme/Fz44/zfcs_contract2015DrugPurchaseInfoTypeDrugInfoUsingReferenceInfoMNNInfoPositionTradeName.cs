namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeName {
        private ItemsChoiceType7[] ItemsElementNameField;

        private object[] ItemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType7[] ItemsElementName {
            get {
                return this.ItemsElementNameField;
            }
            set {
                this.ItemsElementNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("positionTradeNameUsingTextForm", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextForm))]
        [System.Xml.Serialization.XmlElementAttribute("externalSid", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("sid", typeof(long))]
        [System.Xml.Serialization.XmlElementAttribute("positionTradeNameExternalCode", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("drugCode", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("tradeInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameTradeInfo))]
        [System.Xml.Serialization.XmlElementAttribute("editedTradeInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedTradeInfo))]
        [System.Xml.Serialization.XmlElementAttribute("certificateNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("editedCertificateNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("medicamentalFormInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameMedicamentalFormInfo))]
        [System.Xml.Serialization.XmlElementAttribute("editedMedicamentalFormInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedMedicamentalFormInfo))]
        [System.Xml.Serialization.XmlElementAttribute("dosageInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameDosageInfo))]
        [System.Xml.Serialization.XmlElementAttribute("editedDosageInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedDosageInfo))]
        [System.Xml.Serialization.XmlElementAttribute("certificateKeeperName", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("editedCertificateKeeperName", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("manufacturerInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameManufacturerInfo))]
        [System.Xml.Serialization.XmlElementAttribute("editedManufacturerInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedManufacturerInfo))]
        [System.Xml.Serialization.XmlElementAttribute("packagingsInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePackagingsInfo))]
        [System.Xml.Serialization.XmlElementAttribute("editedPackagingsInfo", typeof(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedPackagingsInfo))]
        [System.Xml.Serialization.XmlElementAttribute("isEdited", typeof(bool))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }

    }
}
