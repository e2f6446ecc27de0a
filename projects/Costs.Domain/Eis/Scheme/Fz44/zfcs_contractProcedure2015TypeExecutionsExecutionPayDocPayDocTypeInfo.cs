namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedure2015TypeExecutionsExecutionPayDocPayDocTypeInfo {
        private object itemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("advancePaymentPayDoc", typeof(zfcs_contractProcedure2015TypeExecutionsExecutionPayDocPayDocTypeInfoAdvancePaymentPayDoc))]
        [System.Xml.Serialization.XmlElementAttribute("docAcceptancePayDoc", typeof(zfcs_contractProcedure2015TypeExecutionsExecutionPayDocPayDocTypeInfoDocAcceptancePayDoc))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
