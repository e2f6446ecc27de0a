namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class drugInterchangeTextFormInfoTypeDrugInfo {
        private decimal drugQuantityField;

        private drugInfoUsingTextFormType drugInfoUsingTextFormField;

        private bool drugQuantitySpecifiedField;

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
        public drugInfoUsingTextFormType drugInfoUsingTextForm {
            get {
                return this.drugInfoUsingTextFormField;
            }
            set {
                this.drugInfoUsingTextFormField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool drugQuantitySpecified {
            get {
                return this.drugQuantitySpecifiedField;
            }
            set {
                this.drugQuantitySpecifiedField = value;
            }
        }

    }
}
