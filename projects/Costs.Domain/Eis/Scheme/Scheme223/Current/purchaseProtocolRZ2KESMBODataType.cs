using System.Diagnostics;

namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolRZ2KESMBODataType : purchaseProtocolDataType {
        
        private string protocolFKVORegistryNumberField;
        
        private string protocolRZ1RegistryNumberField;
        
        private string protocolZRPZRegistryNumberField;
        
        private string protocolAdditionalCollationRegistryNumberField;
        
        private powerOfAttorneyType powerOfAttorneyField;
        
        /// <remarks/>
        public string protocolFKVORegistryNumber {
            get {
                return this.protocolFKVORegistryNumberField;
            }
            set {
                this.protocolFKVORegistryNumberField = value;
            }
        }
        
        /// <remarks/>
        public string protocolRZ1RegistryNumber {
            get {
                return this.protocolRZ1RegistryNumberField;
            }
            set {
                this.protocolRZ1RegistryNumberField = value;
            }
        }
        
        /// <remarks/>
        public string protocolZRPZRegistryNumber {
            get {
                return this.protocolZRPZRegistryNumberField;
            }
            set {
                this.protocolZRPZRegistryNumberField = value;
            }
        }
        
        /// <remarks/>
        public string protocolAdditionalCollationRegistryNumber {
            get {
                return this.protocolAdditionalCollationRegistryNumberField;
            }
            set {
                this.protocolAdditionalCollationRegistryNumberField = value;
            }
        }
        
        /// <remarks/>
        public powerOfAttorneyType powerOfAttorney {
            get {
                return this.powerOfAttorneyField;
            }
            set {
                this.powerOfAttorneyField = value;
            }
        }
    }
}
