namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class notificationEF2020TypeNotificationInfoPurchaseObjectsInfo {
        private object[] ItemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("drugPurchaseObjectsInfo", typeof(notificationEF2020TypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo))]
        [System.Xml.Serialization.XmlElementAttribute("notDrugPurchaseObjectsInfo", typeof(notificationEF2020TypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo))]
        [System.Xml.Serialization.XmlElementAttribute("notDrugPurchaseParentObjectsInfo", typeof(purchaseParentObjects2020Type))]
        public object[] Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }

    }
}
