namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationLotChangeTypeLot {

        private zfcs_notificationEFTypeLotCustomerRequirement[] customerRequirementsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirement", IsNullable=false)]
        public zfcs_notificationEFTypeLotCustomerRequirement[] customerRequirements {
            get {
                return this.customerRequirementsField;
            }
            set {
                this.customerRequirementsField = value;
            }
        }
    }
}
