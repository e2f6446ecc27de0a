namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/export/1")]
    public partial class protocolEF2020FinalPartType : protocolEF2020FinalType {
        private protocolEF2020FinalPartTypeAppParticipantsInfo appParticipantsInfoField;

        /// <remarks/>
        public protocolEF2020FinalPartTypeAppParticipantsInfo appParticipantsInfo {
            get {
                return this.appParticipantsInfoField;
            }
            set {
                this.appParticipantsInfoField = value;
            }
        }

    }
}
