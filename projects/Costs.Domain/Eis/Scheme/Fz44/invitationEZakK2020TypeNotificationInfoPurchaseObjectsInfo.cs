using System;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class invitationEZakK2020TypeNotificationInfoPurchaseObjectsInfo
    {

        private object[] itemsField;

        [System.Xml.Serialization.XmlElementAttribute("drugPurchaseObjectsInfo", typeof(invitationEZakK2020TypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo))]
        [System.Xml.Serialization.XmlElementAttribute("notDrugPurchaseObjectsInfo", typeof(invitationEZakK2020TypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo))]
        [System.Xml.Serialization.XmlElementAttribute("notDrugPurchaseParentObjectsInfo", typeof(purchaseParentObjects2020Type))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }
}
