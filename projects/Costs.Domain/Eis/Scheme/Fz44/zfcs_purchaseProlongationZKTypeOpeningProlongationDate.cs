namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_purchaseProlongationZKTypeOpeningProlongationDate {
        private zfcs_purchaseProlongationZKTypeOpeningProlongationDateDate DateField;

        /// <remarks/>
        public zfcs_purchaseProlongationZKTypeOpeningProlongationDateDate Date {
            get {
                return this.DateField;
            }
            set {
                this.DateField = value;
            }
        }

    }
}
