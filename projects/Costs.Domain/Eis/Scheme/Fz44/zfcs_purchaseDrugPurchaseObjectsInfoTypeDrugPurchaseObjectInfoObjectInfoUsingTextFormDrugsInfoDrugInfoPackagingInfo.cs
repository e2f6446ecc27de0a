namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfoPackagingInfo {
        private int packaging1QuantityField;

        private int packaging2QuantityField;

        /// <remarks/>
        public int packaging1Quantity {
            get {
                return this.packaging1QuantityField;
            }
            set {
                this.packaging1QuantityField = value;
            }
        }

        /// <remarks/>
        public int packaging2Quantity {
            get {
                return this.packaging2QuantityField;
            }
            set {
                this.packaging2QuantityField = value;
            }
        }

    }
}
