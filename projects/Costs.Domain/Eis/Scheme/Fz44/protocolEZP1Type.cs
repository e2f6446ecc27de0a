using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;
using System;

namespace Costs.Eis.Scheme.Fz44
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    [Serializable()]
    public class protocolEZP1Type : protocolEZPType, IProtocolEl
    {

        private protocolEZP1TypeProtocolInfo protocolInfoField;

        /// <remarks/>
        public protocolEZP1TypeProtocolInfo protocolInfo
        {
            get
            {
                return this.protocolInfoField;
            }
            set
            {
                this.protocolInfoField = value;
            }
        }
    }
}
