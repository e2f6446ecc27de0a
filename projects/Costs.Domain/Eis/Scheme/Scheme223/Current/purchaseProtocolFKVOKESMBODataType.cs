using System.Diagnostics;

namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolFKVOKESMBODataType : purchaseProtocolDataType {
        
        private string protocolFCODRegistryNumberField;
        
        private string protocolFCDRegistryNumberField;
        
        private string protocolZRPZKESMBORegistrationNumberField;
        
        private powerOfAttorneyType powerOfAttorneyField;
        
        /// <remarks/>
        public string protocolFCODRegistryNumber {
            get {
                return this.protocolFCODRegistryNumberField;
            }
            set {
                this.protocolFCODRegistryNumberField = value;
            }
        }
        
        /// <remarks/>
        public string protocolFCDRegistryNumber {
            get {
                return this.protocolFCDRegistryNumberField;
            }
            set {
                this.protocolFCDRegistryNumberField = value;
            }
        }
        
        /// <remarks/>
        public string protocolZRPZKESMBORegistrationNumber {
            get {
                return this.protocolZRPZKESMBORegistrationNumberField;
            }
            set {
                this.protocolZRPZKESMBORegistrationNumberField = value;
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
