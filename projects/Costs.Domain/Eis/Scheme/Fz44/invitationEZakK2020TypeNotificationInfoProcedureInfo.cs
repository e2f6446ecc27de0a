using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class invitationEZakK2020TypeNotificationInfoProcedureInfo
    {

        private invitationEZakK2020TypeNotificationInfoProcedureInfoCollectingInfo collectingInfoField;

        public invitationEZakK2020TypeNotificationInfoProcedureInfoCollectingInfo collectingInfo
        {
            get
            {
                return this.collectingInfoField;
            }
            set
            {
                this.collectingInfoField = value;
            }
        }
    }
}
