namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEPTypePurchaseResponsibleResponsibleOrg {
        private string regNumField;

        private string fullNameField;

        private string INNField;

        private string KPPField;

        /// <remarks/>
        public string regNum {
            get {
                return this.regNumField;
            }
            set {
                this.regNumField = value;
            }
        }

        /// <remarks/>
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }

        /// <remarks/>
        public string INN {
            get {
                return this.INNField;
            }
            set {
                this.INNField = value;
            }
        }

        /// <remarks/>
        public string KPP {
            get {
                return this.KPPField;
            }
            set {
                this.KPPField = value;
            }
        }

    }
}
