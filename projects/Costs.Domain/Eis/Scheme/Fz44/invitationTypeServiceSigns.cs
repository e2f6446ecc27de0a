using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class invitationTypeServiceSigns
    {

        private bool isControlP1Ch5St99Field;

        private bool isControlP1Ch5St99FieldSpecified;

        public bool isControlP1Ch5St99
        {
            get
            {
                return this.isControlP1Ch5St99Field;
            }
            set
            {
                this.isControlP1Ch5St99Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isControlP1Ch5St99Specified
        {
            get
            {
                return this.isControlP1Ch5St99FieldSpecified;
            }
            set
            {
                this.isControlP1Ch5St99FieldSpecified = value;
            }
        }
    }

}
