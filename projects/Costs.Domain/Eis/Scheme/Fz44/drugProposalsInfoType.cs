using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.ComponentModel;
namespace Costs.Eis.Scheme.Fz44
{
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class drugProposalsInfoType
    {
        
        private drugProductInfoFinalProtocolType[] drugProductInfoField;
        
        private bool quantityUndefinedField;
        
        private bool quantityUndefinedFieldSpecified;

        public drugProposalsInfoType()
        {
            this.quantityUndefinedField = true;
        }
        
        [XmlElementAttribute("drugProductInfo")]
        public drugProductInfoFinalProtocolType[] drugProductInfo
        {
            get
            {
                return this.drugProductInfoField;
            }
            set
            {
                this.drugProductInfoField = value;
            }
        }
        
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
        
        [XmlIgnoreAttribute()]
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
    }
}
