namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class restrictionSt14Type {
        private restrictionSt14TypeRestrictionSt14[] restrictionSt14Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("restrictionSt14")]
        public restrictionSt14TypeRestrictionSt14[] restrictionSt14 {
            get {
                return this.restrictionSt14Field;
            }
            set {
                this.restrictionSt14Field = value;
            }
        }

    }
}
