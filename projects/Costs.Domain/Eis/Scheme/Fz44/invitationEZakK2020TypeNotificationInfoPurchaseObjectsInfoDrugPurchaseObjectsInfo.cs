using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class invitationEZakK2020TypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo : purchaseDrugObjectsClosedInfoType
    {

        private bool quantityUndefinedField;

        private bool quantityUndefinedFieldSpecified;

        private bool isStructuredFormField;

        private bool isStructuredFormFieldSpecified;

        public bool quantityUndefined
        {
            get
            {
                return this.quantityUndefinedField;
            }
            set
            {
                this.quantityUndefinedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantityUndefinedSpecified
        {
            get
            {
                return this.quantityUndefinedFieldSpecified;
            }
            set
            {
                this.quantityUndefinedFieldSpecified = value;
            }
        }

        public bool isStructuredForm
        {
            get
            {
                return this.isStructuredFormField;
            }
            set
            {
                this.isStructuredFormField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isStructuredFormSpecified
        {
            get
            {
                return this.isStructuredFormFieldSpecified;
            }
            set
            {
                this.isStructuredFormFieldSpecified = value;
            }
        }
    }

}
