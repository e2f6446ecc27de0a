using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class invitationEZakK2020TypeNotificationInfoContractConditionsInfo : contractConditions2020Type
    {

        private contractMultiType contractMultiInfoField;

        public contractMultiType contractMultiInfo
        {
            get
            {
                return this.contractMultiInfoField;
            }
            set
            {
                this.contractMultiInfoField = value;
            }
        }
    }

}
