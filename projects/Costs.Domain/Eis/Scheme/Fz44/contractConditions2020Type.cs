using System;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class contractConditions2020Type
    {

        private contractConditions2020TypeMaxPriceInfo maxPriceInfoField;

        private string standardContractNumberField;

        private contractConditions2020TypeContractLifeCycleInfo contractLifeCycleInfoField;

        public contractConditions2020TypeMaxPriceInfo maxPriceInfo
        {
            get
            {
                return this.maxPriceInfoField;
            }
            set
            {
                this.maxPriceInfoField = value;
            }
        }

        public string standardContractNumber
        {
            get
            {
                return this.standardContractNumberField;
            }
            set
            {
                this.standardContractNumberField = value;
            }
        }

        public contractConditions2020TypeContractLifeCycleInfo contractLifeCycleInfo
        {
            get
            {
                return this.contractLifeCycleInfoField;
            }
            set
            {
                this.contractLifeCycleInfoField = value;
            }
        }
    }
}
