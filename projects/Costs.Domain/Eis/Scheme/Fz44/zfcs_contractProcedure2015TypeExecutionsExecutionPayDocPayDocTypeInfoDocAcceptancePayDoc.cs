namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedure2015TypeExecutionsExecutionPayDocPayDocTypeInfoDocAcceptancePayDoc {
        private bool isDocAcceptancePayDocField;

        private zfcs_contractProcedure2015TypeExecutionsExecutionPayDocPayDocTypeInfoDocAcceptancePayDocDocAcceptance[] payDocToDocAcceptanceCompliancesField;

        /// <remarks/>
        public bool isDocAcceptancePayDoc {
            get {
                return this.isDocAcceptancePayDocField;
            }
            set {
                this.isDocAcceptancePayDocField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("docAcceptance", IsNullable=false)]
        public zfcs_contractProcedure2015TypeExecutionsExecutionPayDocPayDocTypeInfoDocAcceptancePayDocDocAcceptance[] payDocToDocAcceptanceCompliances {
            get {
                return this.payDocToDocAcceptanceCompliancesField;
            }
            set {
                this.payDocToDocAcceptanceCompliancesField = value;
            }
        }
    }
}
