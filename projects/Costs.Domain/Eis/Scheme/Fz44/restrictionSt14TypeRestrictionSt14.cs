namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class restrictionSt14TypeRestrictionSt14 {
        private restrictionSt14TypeRestrictionSt14NPAInfo NPAInfoField;

        private restrictionSt14TypeRestrictionSt14Exception exceptionField;

        private string noteField;


        /// <remarks/>
        public restrictionSt14TypeRestrictionSt14NPAInfo NPAInfo {
            get {
                return this.NPAInfoField;
            }
            set {
                this.NPAInfoField = value;
            }
        }

        /// <remarks/>
        public restrictionSt14TypeRestrictionSt14Exception exception {
            get {
                return this.exceptionField;
            }
            set {
                this.exceptionField = value;
            }
        }

        /// <remarks/>
        public string note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }

    }
}
