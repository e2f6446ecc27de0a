using System.Diagnostics;

namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolRZ1ZPESMBODataType : purchaseProtocolDataType {
        
        private string protocolFCDRegistryNumberField;
        
        private string protocolFCODRegistryNumberField;
        
        private string protocolZRPZZPESMBORegistrationNumberField;
        
        private powerOfAttorneyType powerOfAttorneyField;
        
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
        public string protocolFCODRegistryNumber {
            get {
                return this.protocolFCODRegistryNumberField;
            }
            set {
                this.protocolFCODRegistryNumberField = value;
            }
        }
        
        /// <remarks/>
        public string protocolZRPZZPESMBORegistrationNumber {
            get {
                return this.protocolZRPZZPESMBORegistrationNumberField;
            }
            set {
                this.protocolZRPZZPESMBORegistrationNumberField = value;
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
