namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class restrictionSt14TypeRestrictionSt14Exception {
        private bool imposibilityBanField;

        private string imposibilityBanReasonField;


        /// <remarks/>
        public bool imposibilityBan {
            get {
                return this.imposibilityBanField;
            }
            set {
                this.imposibilityBanField = value;
            }
        }

        /// <remarks/>
        public string imposibilityBanReason {
            get {
                return this.imposibilityBanReasonField;
            }
            set {
                this.imposibilityBanReasonField = value;
            }
        }

    }
}
