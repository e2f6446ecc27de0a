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
    public class protocolEF2020SubmitOffersType : protocol2020Type, IProtocol2020
    {

        private protocolEF2020SubmitOffersTypeProtocolInfo protocolInfoField;

        /// <remarks/>
        public protocolEF2020SubmitOffersTypeProtocolInfo protocolInfo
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
