using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class invitationEZakK2020TypeNotificationInfoCriteriaInfo
    {

        private bool isCertainWorksField;

        private bool isCertainWorksFieldSpecified;

        private criterionOKType[] criterionInfoField;

        public bool isCertainWorks
        {
            get
            {
                return this.isCertainWorksField;
            }
            set
            {
                this.isCertainWorksField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isCertainWorksSpecified
        {
            get
            {
                return this.isCertainWorksFieldSpecified;
            }
            set
            {
                this.isCertainWorksFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("criterionInfo")]
        public criterionOKType[] criterionInfo
        {
            get
            {
                return this.criterionInfoField;
            }
            set
            {
                this.criterionInfoField = value;
            }
        }
    }

}
