namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class notificationEOK2020TypeNotificationInfoCriteriaInfo {
        private bool isCertainWorksSpecifiedField;

        private bool isCertainWorksField;

        private notificationEOK2020TypeNotificationInfoCriteriaInfoCriterionInfo[] criterionInfoField;

        /// <remarks/>
        public bool isCertainWorksSpecified {
            get {
                return this.isCertainWorksSpecifiedField;
            }
            set {
                this.isCertainWorksSpecifiedField = value;
            }
        }

        /// <remarks/>
        public bool isCertainWorks {
            get {
                return this.isCertainWorksField;
            }
            set {
                this.isCertainWorksField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("criterionInfo")]
        public notificationEOK2020TypeNotificationInfoCriteriaInfoCriterionInfo[] criterionInfo {
            get {
                return this.criterionInfoField;
            }
            set {
                this.criterionInfoField = value;
            }
        }

    }
}
