namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
    public partial class purchaseObjectsTypePurchaseObjectOKPD2 {
        private string addCharacteristicsField;

        private manualCharacteristicWithSidsType[] characteristicsField;

        /// <remarks/>
        public string addCharacteristics {
            get {
                return this.addCharacteristicsField;
            }
            set {
                this.addCharacteristicsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("characteristics")]
        public manualCharacteristicWithSidsType[] characteristics {
            get {
                return this.characteristicsField;
            }
            set {
                this.characteristicsField = value;
            }
        }

    }
}
