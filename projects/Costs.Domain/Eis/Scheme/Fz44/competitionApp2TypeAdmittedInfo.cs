namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class competitionApp2TypeAdmittedInfo {
        private object ItemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("appAdmittedInfo", typeof(competitionApp2TypeAdmittedInfoAppAdmittedInfo))]
        [System.Xml.Serialization.XmlElementAttribute("appNotAdmittedInfo", typeof(competitionApp2TypeAdmittedInfoAppNotAdmittedInfo))]
        public object Item {
            get {
                return this.ItemField;
            }
            set {
                this.ItemField = value;
            }
        }
    }
}
