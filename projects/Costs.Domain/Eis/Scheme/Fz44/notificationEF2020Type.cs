namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class notificationEF2020Type : notification2020Type {
        private notificationEF2020TypeNotificationInfo notificationInfoField;

        /// <remarks/>
        public notificationEF2020TypeNotificationInfo notificationInfo {
            get {
                return this.notificationInfoField;
            }
            set {
                this.notificationInfoField = value;
            }
        }

    }
}
