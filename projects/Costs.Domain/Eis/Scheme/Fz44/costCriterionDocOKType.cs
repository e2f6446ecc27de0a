using System;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class costCriterionDocOKType
    {

        private costCriterionCodeEnum codeField;

        private indicatorInfoType[] indicatorsInfoField;

        private criterionValueType valueInfoField;

        private string addInfoField;

        public costCriterionCodeEnum code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("indicatorInfo", IsNullable = false)]
        public indicatorInfoType[] indicatorsInfo
        {
            get
            {
                return this.indicatorsInfoField;
            }
            set
            {
                this.indicatorsInfoField = value;
            }
        }

        public criterionValueType valueInfo
        {
            get
            {
                return this.valueInfoField;
            }
            set
            {
                this.valueInfoField = value;
            }
        }

        public string addInfo
        {
            get
            {
                return this.addInfoField;
            }
            set
            {
                this.addInfoField = value;
            }
        }
    }
}
