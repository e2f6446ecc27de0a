namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    /// <summary>
    /// Атрибутивная информация информация о согласовании протокола заключения договора  с единственным участником средствами электронной площадки
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseProtocolZRPZZPESMBODataType : purchaseProtocolDataType {
        
        private string protocolFCDRegistryNumberField;

        private string protocolFCODRegistryNumberField;

        private string protocolRZ1RegistryNumberField;

        private purchaseProtocolZRPZZPESMBODataTypeProtocolRZ2 protocolRZ2Field;

        private powerOfAttorneyType powerOfAttorneyField;

        public string protocolFCDRegistryNumber {
            get {
                return this.protocolFCDRegistryNumberField;
            }
            set {
                this.protocolFCDRegistryNumberField = value;
            }
        }

        public string protocolFCODRegistryNumber {
            get {
                return this.protocolFCODRegistryNumberField;
            }
            set {
                this.protocolFCODRegistryNumberField = value;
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

        public purchaseProtocolZRPZZPESMBODataTypeProtocolRZ2 protocolRZ2 {
            get {
                return this.protocolRZ2Field;
            }
            set {
                this.protocolRZ2Field = value;
            }
        }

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
