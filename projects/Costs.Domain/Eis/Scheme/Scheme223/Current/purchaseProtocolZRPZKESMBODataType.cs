using System.Diagnostics;

namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolZRPZKESMBODataType : purchaseProtocolDataType {
        
        private string protocolFCDRegistrationNumberField;
        
        private string protocolFCODRegistrationNumberField;
        
        private purchaseProtocolZRPZKESMBODataTypeProtocolRZ1 protocolRZ1Field;
        
        private purchaseProtocolZRPZKESMBODataTypeProtocolFKVO protocolFKVOField;
        
        private purchaseProtocolZRPZKESMBODataTypeProtocolRZ2 protocolRZ2Field;
        
        private purchaseProtocolZRPZKESMBODataTypeProtocolAdditionalCollationKESMBO protocolAdditionalCollationKESMBOField;
        
        private powerOfAttorneyType powerOfAttorneyField;
        
        /// <remarks/>
        public string protocolFCDRegistrationNumber {
            get {
                return this.protocolFCDRegistrationNumberField;
            }
            set {
                this.protocolFCDRegistrationNumberField = value;
            }
        }
        
        /// <remarks/>
        public string protocolFCODRegistrationNumber {
            get {
                return this.protocolFCODRegistrationNumberField;
            }
            set {
                this.protocolFCODRegistrationNumberField = value;
            }
        }
        
        /// <remarks/>
        public purchaseProtocolZRPZKESMBODataTypeProtocolRZ1 protocolRZ1 {
            get {
                return this.protocolRZ1Field;
            }
            set {
                this.protocolRZ1Field = value;
            }
        }
        
        /// <remarks/>
        public purchaseProtocolZRPZKESMBODataTypeProtocolFKVO protocolFKVO {
            get {
                return this.protocolFKVOField;
            }
            set {
                this.protocolFKVOField = value;
            }
        }
        
        /// <remarks/>
        public purchaseProtocolZRPZKESMBODataTypeProtocolRZ2 protocolRZ2 {
            get {
                return this.protocolRZ2Field;
            }
            set {
                this.protocolRZ2Field = value;
            }
        }
        
        /// <remarks/>
        public purchaseProtocolZRPZKESMBODataTypeProtocolAdditionalCollationKESMBO protocolAdditionalCollationKESMBO {
            get {
                return this.protocolAdditionalCollationKESMBOField;
            }
            set {
                this.protocolAdditionalCollationKESMBOField = value;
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
