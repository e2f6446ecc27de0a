namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    /// <summary>
    /// Атрибутивная информация согласования протокола заключения договора  с единственным поставщиком средствами электронной площадки
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseProtocolZRPZAESMBODataType : purchaseProtocolDataType {
        
        private string protocolCollationRegistrationNumberField;

        private string protocolRZ1RegistrationNumberField;

        private purchaseProtocolZRPZAESMBODataTypeProtocolRZ2 protocolRZ2Field;

        private powerOfAttorneyType powerOfAttorneyField;

        public string protocolCollationRegistrationNumber {
            get {
                return this.protocolCollationRegistrationNumberField;
            }
            set {
                this.protocolCollationRegistrationNumberField = value;
            }
        }

        public string protocolRZ1RegistrationNumber {
            get {
                return this.protocolRZ1RegistrationNumberField;
            }
            set {
                this.protocolRZ1RegistrationNumberField = value;
            }
        }

        public purchaseProtocolZRPZAESMBODataTypeProtocolRZ2 protocolRZ2 {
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
