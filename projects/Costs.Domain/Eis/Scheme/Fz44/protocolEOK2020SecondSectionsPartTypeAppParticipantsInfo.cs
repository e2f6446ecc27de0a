namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class protocolEOK2020SecondSectionsPartTypeAppParticipantsInfo {
        private protocolEOK2020SecondSectionsPartTypeAppParticipantsInfoAppParticipantInfo[] appParticipantInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("appParticipantInfo")]
        public protocolEOK2020SecondSectionsPartTypeAppParticipantsInfoAppParticipantInfo[] appParticipantInfo {
            get {
                return this.appParticipantInfoField;
            }
            set {
                this.appParticipantInfoField = value;
            }
        }

    }
}
