using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class invitationEZakK2020Type : invitationType
    {

        private invitationEZakK2020TypeNotificationInfo notificationInfoField;

        private notification2020ModificationType modificationInfoField;

        public invitationEZakK2020TypeNotificationInfo notificationInfo
        {
            get
            {
                return this.notificationInfoField;
            }
            set
            {
                this.notificationInfoField = value;
            }
        }

        public notification2020ModificationType modificationInfo
        {
            get
            {
                return this.modificationInfoField;
            }
            set
            {
                this.modificationInfoField = value;
            }
        }
    }


}
