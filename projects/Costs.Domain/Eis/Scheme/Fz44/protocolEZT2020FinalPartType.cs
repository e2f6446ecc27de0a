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
    public class protocolEZT2020FinalPartType : protocolEZT2020FinalType, IProtocol2020
    {

        private protocolEZT2020FinalPartTypeAppParticipantsInfo appParticipantsInfoField;

        /// <remarks/>
        public protocolEZT2020FinalPartTypeAppParticipantsInfo appParticipantsInfo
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
