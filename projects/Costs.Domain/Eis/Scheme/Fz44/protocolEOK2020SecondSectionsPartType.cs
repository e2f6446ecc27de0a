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
    public class protocolEOK2020SecondSectionsPartType : protocolEOK2020SecondSectionsType, IProtocol2020
    {

        private protocolEOK2020SecondSectionsPartTypeAppParticipantsInfo appParticipantsInfoField;

        /// <remarks/>
        public protocolEOK2020SecondSectionsPartTypeAppParticipantsInfo appParticipantsInfo
        {
            get
            {
                return this.appParticipantsInfoField;
            }
            set
            {
                this.appParticipantsInfoField = value;
            }
        }
    }
}
