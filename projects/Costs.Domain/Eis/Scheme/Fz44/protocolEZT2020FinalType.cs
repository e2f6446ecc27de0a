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
    [XmlIncludeAttribute(typeof(protocolEZT2020FinalPartType))]
    [Serializable()]
    public class protocolEZT2020FinalType : protocol2020Type, IProtocol2020
    {

        private protocolEZT2020FinalTypeProtocolInfo protocolInfoField;

        /// <remarks/>
        public protocolEZT2020FinalTypeProtocolInfo protocolInfo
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
