namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    /// <summary>
    /// Атрибутивная информация о реквизитах отказа от проведения закупки
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseProtocolRejectionDataType : purchaseProtocolDataType {
        
        private string[] itemsField;

        private ItemsChoiceType6[] itemsElementNameField;

        private protocolSummingupRefferenceDataType protocolInfoField;

        private protocolRejectionFinalProtocolApplicationInfoType protocolRejectionFinalProtocolApplicationInfoField;

        private protocolRejectionDecisionInfoType protocolRejectionDecisionInfoField;

        [System.Xml.Serialization.XmlElementAttribute("protocolFCDRegistryNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("protocolFCODRegistryNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("protocolFKVORegistryNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("protocolRZ1RegistryNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("protocolRZRegistryNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("protocolZRPZRegistryNumber", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType6[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }

        public protocolSummingupRefferenceDataType protocolInfo {
            get {
                return this.protocolInfoField;
            }
            set {
                this.protocolInfoField = value;
            }
        }

        public protocolRejectionFinalProtocolApplicationInfoType protocolRejectionFinalProtocolApplicationInfo {
            get {
                return this.protocolRejectionFinalProtocolApplicationInfoField;
            }
            set {
                this.protocolRejectionFinalProtocolApplicationInfoField = value;
            }
        }

        public protocolRejectionDecisionInfoType protocolRejectionDecisionInfo {
            get {
                return this.protocolRejectionDecisionInfoField;
            }
            set {
                this.protocolRejectionDecisionInfoField = value;
            }
        }
    }
}
