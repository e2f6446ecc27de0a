using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class contractConditions2020TypeContractLifeCycleInfo
    {

        private bool contractLifeCycleField;

        private contractLifeCycleCaseRef[] contractLifeCycleCasesInfoField;

        public contractConditions2020TypeContractLifeCycleInfo()
        {
            this.contractLifeCycleField = true;
        }

        public bool contractLifeCycle
        {
            get
            {
                return this.contractLifeCycleField;
            }
            set
            {
                this.contractLifeCycleField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("contractLifeCycleCase", IsNullable = false)]
        public contractLifeCycleCaseRef[] contractLifeCycleCasesInfo
        {
            get
            {
                return this.contractLifeCycleCasesInfoField;
            }
            set
            {
                this.contractLifeCycleCasesInfoField = value;
            }
        }
    }

}
