namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public class notificationEZT2020TypeNotificationInfoContractConditionsInfo
    {

        private notificationEZT2020TypeNotificationInfoContractConditionsInfoMaxPriceInfo maxPriceInfoField;

        private string standardContractNumberField;

        private notificationEZT2020TypeNotificationInfoContractConditionsInfoDeliveryPlaceInfo deliveryPlaceInfoField;

        public notificationEZT2020TypeNotificationInfoContractConditionsInfoMaxPriceInfo maxPriceInfo
        {
            get
            {
                return this.maxPriceInfoField;
            }
            set
            {
                this.maxPriceInfoField = value;
            }
        }

        public string standardContractNumber
        {
            get
            {
                return this.standardContractNumberField;
            }
            set
            {
                this.standardContractNumberField = value;
            }
        }

        public notificationEZT2020TypeNotificationInfoContractConditionsInfoDeliveryPlaceInfo deliveryPlaceInfo
        {
            get
            {
                return this.deliveryPlaceInfoField;
            }
            set
            {
                this.deliveryPlaceInfoField = value;
            }
        }
    }
}
