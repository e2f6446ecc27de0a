namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class targetArticleFinancingsTypeTargetArticleInfo {
        private string targetArticleField;

        private financeResourcesType1 targetArticleYearsInfoField;


        /// <remarks/>
        public string targetArticle {
            get {
                return this.targetArticleField;
            }
            set {
                this.targetArticleField = value;
            }
        }

        /// <remarks/>
        public financeResourcesType1 targetArticleYearsInfo {
            get {
                return this.targetArticleYearsInfoField;
            }
            set {
                this.targetArticleYearsInfoField = value;
            }
        }

    }
}
