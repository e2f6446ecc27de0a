namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class notificationEZKTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo : purchaseObjectsType {

        private bool quantityUndefinedField;

        /// <remarks/>
        public bool quantityUndefined {
            get {
                return this.quantityUndefinedField;
            }
            set {
                this.quantityUndefinedField = value;
            }
        }
    }
}
