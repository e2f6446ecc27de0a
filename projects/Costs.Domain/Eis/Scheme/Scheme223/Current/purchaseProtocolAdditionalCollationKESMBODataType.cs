namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseProtocolAdditionalCollationKESMBODataType : purchaseProtocolDataType {
        
        private string protocolRZ2RegistryNumberField;

        private string protocolZRPZRegistryNumberField;

        private string protocolFKVORegistryNumberField;

        private string protocolRZ1RegistryNumberField;

        public string protocolRZ2RegistryNumber {
            get {
                return this.protocolRZ2RegistryNumberField;
            }
            set {
                this.protocolRZ2RegistryNumberField = value;
            }
        }

        public string protocolZRPZRegistryNumber {
            get {
                return this.protocolZRPZRegistryNumberField;
            }
            set {
                this.protocolZRPZRegistryNumberField = value;
            }
        }

        public string protocolFKVORegistryNumber {
            get {
                return this.protocolFKVORegistryNumberField;
            }
            set {
                this.protocolFKVORegistryNumberField = value;
            }
        }

        public string protocolRZ1RegistryNumber {
            get {
                return this.protocolRZ1RegistryNumberField;
            }
            set {
                this.protocolRZ1RegistryNumberField = value;
            }
        }
    }
}
