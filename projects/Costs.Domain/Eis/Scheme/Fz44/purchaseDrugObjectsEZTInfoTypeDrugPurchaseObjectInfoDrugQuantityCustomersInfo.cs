namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class purchaseDrugObjectsEZTInfoTypeDrugPurchaseObjectInfoDrugQuantityCustomersInfo {
        private purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoDrugQuantityCustomersInfoDrugQuantityCustomerInfo[] drugQuantityCustomerInfoField;


        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("drugQuantityCustomerInfo")]
        public purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoDrugQuantityCustomersInfoDrugQuantityCustomerInfo[] drugQuantityCustomerInfo {
            get {
                return this.drugQuantityCustomerInfoField;
            }
            set {
                this.drugQuantityCustomerInfoField = value;
            }
        }

    }
}
