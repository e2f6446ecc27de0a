namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class protocolEOK2020FinalPartTypeAppParticipantsInfo {
        private protocolEOK2020FinalPartTypeAppParticipantsInfoAppParticipantInfo[] appParticipantInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("appParticipantInfo")]
        public protocolEOK2020FinalPartTypeAppParticipantsInfoAppParticipantInfo[] appParticipantInfo {
            get {
                return this.appParticipantInfoField;
            }
            set {
                this.appParticipantInfoField = value;
            }
        }

    }
}
