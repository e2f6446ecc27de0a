namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class qualitativeCriterionDocOKType {
        private string addInfoField;

        private qualitativeCriterionCodeEnum codeField;

        private criterionValueType valueInfoField;

        private object ItemField;

        /// <remarks/>
        public string addInfo {
            get {
                return this.addInfoField;
            }
            set {
                this.addInfoField = value;
            }
        }

        /// <remarks/>
        public qualitativeCriterionCodeEnum code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        /// <remarks/>
        public criterionValueType valueInfo {
            get {
                return this.valueInfoField;
            }
            set {
                this.valueInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("indicatorsInfo", typeof(qualitativeCriterionDocOKTypeIndicatorsInfo))]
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
