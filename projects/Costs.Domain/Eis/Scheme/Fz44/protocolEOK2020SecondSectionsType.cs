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
    [XmlIncludeAttribute(typeof(protocolEOK2020SecondSectionsPartType))]
    [Serializable()]
    public class protocolEOK2020SecondSectionsType : protocol2020Type, IProtocol2020
    {

        private protocolEOK2020SecondSectionsTypeProtocolInfo protocolInfoField;

        /// <remarks/>
        public protocolEOK2020SecondSectionsTypeProtocolInfo protocolInfo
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
