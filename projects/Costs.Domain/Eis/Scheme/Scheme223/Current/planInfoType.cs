namespace Costs.Eis.Scheme.Scheme223.Current {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class planInfoType : Costs.Eis.Scheme.SchemeInterfaces223.IplanInfoType {
        private string planRegistrationNumberField;

        private string planGuidField;

        private long positionNumberField;

        private string positionGuidField;

        /// <remarks/>
        public string planRegistrationNumber {
            get {
                return this.planRegistrationNumberField;
            }
            set {
                this.planRegistrationNumberField = value;
            }
        }

        /// <remarks/>
        public string planGuid {
            get {
                return this.planGuidField;
            }
            set {
                this.planGuidField = value;
            }
        }

        /// <remarks/>
        public long positionNumber {
            get {
                return this.positionNumberField;
            }
            set {
                this.positionNumberField = value;
            }
        }

        /// <remarks/>
        public string positionGuid {
            get {
                return this.positionGuidField;
            }
            set {
                this.positionGuidField = value;
            }
        }

    }
}
