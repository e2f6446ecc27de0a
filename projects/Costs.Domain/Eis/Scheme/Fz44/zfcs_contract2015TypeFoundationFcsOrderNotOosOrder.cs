namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeFoundationFcsOrderNotOosOrder {
        private string purchaseCodeField;

        private object ItemField;

        private zfcs_contract2015TypeFoundationFcsOrderOrderPlacing placingField;

        /// <remarks/>
        public string purchaseCode {
            get {
                return this.purchaseCodeField;
            }
            set {
                this.purchaseCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tenderPlan2020Info", typeof(tenderPlan2020InfoType))]
        [System.Xml.Serialization.XmlElementAttribute("tenderPlanInfo", typeof(zfcs_contract2015TenderPlanInfoType))]
        public object Item {
            get {
                return this.ItemField;
            }
            set {
                this.ItemField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015TypeFoundationFcsOrderOrderPlacing placing {
            get {
                return this.placingField;
            }
            set {
                this.placingField = value;
            }
        }

    }
}
