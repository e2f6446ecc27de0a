namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfo : drugInfoUsingTextFormType {
        private decimal drugQuantityField;

        private bool drugQuantityFieldSpecified;


        /// <remarks/>
        public decimal drugQuantity {
            get {
                return this.drugQuantityField;
            }
            set {
                this.drugQuantityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool drugQuantitySpecified {
            get {
                return this.drugQuantityFieldSpecified;
            }
            set {
                this.drugQuantityFieldSpecified = value;
            }
        }

    }
}
