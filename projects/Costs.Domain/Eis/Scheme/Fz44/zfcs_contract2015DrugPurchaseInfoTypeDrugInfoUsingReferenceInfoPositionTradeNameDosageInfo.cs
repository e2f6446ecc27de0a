namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeNameDosageInfo {
        private decimal dosageValueField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeNameDosageInfoDosageOKEI dosageOKEIField;

        private string dosageNameField;

        /// <remarks/>
        public decimal dosageValue {
            get {
                return this.dosageValueField;
            }
            set {
                this.dosageValueField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeNameDosageInfoDosageOKEI dosageOKEI {
            get {
                return this.dosageOKEIField;
            }
            set {
                this.dosageOKEIField = value;
            }
        }

        /// <remarks/>
        public string dosageName {
            get {
                return this.dosageNameField;
            }
            set {
                this.dosageNameField = value;
            }
        }

    }
}
