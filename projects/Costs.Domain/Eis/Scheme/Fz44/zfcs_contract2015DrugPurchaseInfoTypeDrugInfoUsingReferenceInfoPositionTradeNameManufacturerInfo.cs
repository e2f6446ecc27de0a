namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeNameManufacturerInfo {
        private zfcs_OKSMRef manufacturerOKSMField;

        private string manufacturerNameField;

        /// <remarks/>
        public zfcs_OKSMRef manufacturerOKSM {
            get {
                return this.manufacturerOKSMField;
            }
            set {
                this.manufacturerOKSMField = value;
            }
        }

        /// <remarks/>
        public string manufacturerName {
            get {
                return this.manufacturerNameField;
            }
            set {
                this.manufacturerNameField = value;
            }
        }

    }
}
