using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class contractMultiType
    {

        private object itemField;

        [System.Xml.Serialization.XmlElementAttribute("contractCount", typeof(string), DataType = "positiveInteger")]
        [System.Xml.Serialization.XmlElementAttribute("notProvided", typeof(bool))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }
}
