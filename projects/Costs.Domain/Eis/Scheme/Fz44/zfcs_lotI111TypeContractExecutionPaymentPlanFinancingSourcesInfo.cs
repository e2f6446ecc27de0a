namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_lotI111TypeContractExecutionPaymentPlanFinancingSourcesInfo {
        private int currentYearField;

        private string financingSourceField;

        private zfcs_purchasePlanFinanceResourcesType financeInfoField;


        /// <remarks/>
        public int currentYear {
            get {
                return this.currentYearField;
            }
            set {
                this.currentYearField = value;
            }
        }

        /// <remarks/>
        public string financingSource {
            get {
                return this.financingSourceField;
            }
            set {
                this.financingSourceField = value;
            }
        }

        /// <remarks/>
        public zfcs_purchasePlanFinanceResourcesType financeInfo {
            get {
                return this.financeInfoField;
            }
            set {
                this.financeInfoField = value;
            }
        }

    }
}
