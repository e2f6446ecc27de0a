namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationOKDTypeLotCustomerRequirement {
        private zfcs_notificationOKDTypeLotCustomerRequirementCustomer customerField;

        /// <remarks/>
        public zfcs_notificationOKDTypeLotCustomerRequirementCustomer customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }


        private object ItemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tenderPlan2020Info", typeof(tenderPlan2020InfoType))]
        [System.Xml.Serialization.XmlElementAttribute("tenderPlanInfo", typeof(zfcs_tendePlanInfoType))]
        public object Item {
            get {
                return this.ItemField;
            }
            set {
                this.ItemField = value;
            }
        }

        public ITenderPlanInfoType PlanInfo =>
            (ITenderPlanInfoType)(Item as zfcs_tendePlanInfoType) ?? Item as tenderPlan2020InfoType;
    }
}
