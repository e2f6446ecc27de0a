using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class invitationTypePurchaseResponsibleInfo
    {
        private organizationType responsibleOrgInfoField;

        private responsibleRoleEPType responsibleRoleField;

        private contactInfoType1 responsibleInfoField;

        private organizationType specializedOrgInfoField;

        public organizationType responsibleOrgInfo
        {
            get
            {
                return this.responsibleOrgInfoField;
            }
            set
            {
                this.responsibleOrgInfoField = value;
            }
        }

        public responsibleRoleEPType responsibleRole
        {
            get
            {
                return this.responsibleRoleField;
            }
            set
            {
                this.responsibleRoleField = value;
            }
        }

        public contactInfoType1 responsibleInfo
        {
            get
            {
                return this.responsibleInfoField;
            }
            set
            {
                this.responsibleInfoField = value;
            }
        }

        public organizationType specializedOrgInfo
        {
            get
            {
                return this.specializedOrgInfoField;
            }
            set
            {
                this.specializedOrgInfoField = value;
            }
        }
    }
}
