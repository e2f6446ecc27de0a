namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/ecp-packet/1")]
    public class ecppacketBody {
        
        private itemType itemField;
        
        private documentType printFormField;
        
        private byte[] cryptoSignField;

        [System.Xml.Serialization.XmlElementAttribute("biddingTimeInfo", typeof(biddingTimeInfoItemType))]
        [System.Xml.Serialization.XmlElementAttribute("electronicContract", typeof(electronicContractItemType))]
        [System.Xml.Serialization.XmlElementAttribute("explanation", typeof(explanationItemType))]
        [System.Xml.Serialization.XmlElementAttribute("indicationOpenRZ2ZPESMBO", typeof(indicationOpenRZ2ZPESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("protocolCancellation", typeof(protocolCancellationType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseNoticeAESMBO", typeof(purchaseNoticeAESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseNoticeKESMBO", typeof(purchaseNoticeKESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolAdditionalCollationKESMBO", typeof(purchaseProtocolAdditionalCollationKESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolCollationAESMBO", typeof(purchaseProtocolCollationAESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolFCDKESMBO", typeof(purchaseProtocolFCDKESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolFCDZPESMBO", typeof(purchaseProtocolFCDZPESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolFCODKESMBO", typeof(purchaseProtocolFCODKESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolFCODZPESMBO", typeof(purchaseProtocolFCODZPESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolFKVOKESMBO", typeof(purchaseProtocolFKVOKESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolRZ1AESMBO", typeof(purchaseProtocolRZ1AESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolRZ1KESMBO", typeof(purchaseProtocolRZ1KESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolRZ1ZPESMBO", typeof(purchaseProtocolRZ1ZPESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolRZ2AESMBO", typeof(purchaseProtocolRZ2AESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolRZ2KESMBO", typeof(purchaseProtocolRZ2KESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolRZ2ZPESMBO", typeof(purchaseProtocolRZ2ZPESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolRZZKESMBO", typeof(purchaseProtocolRZZKESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolSummingupAESMBO", typeof(purchaseProtocolSummingupAESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolSummingupKESMBO", typeof(purchaseProtocolSummingupKESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolSummingupZKESMBO", typeof(purchaseProtocolSummingupZKESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolSummingupZPESMBO", typeof(purchaseProtocolSummingupZPESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolZRPZAESMBO", typeof(purchaseProtocolZRPZAESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolZRPZKESMBO", typeof(purchaseProtocolZRPZKESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolZRPZZKESMBO", typeof(purchaseProtocolZRPZZKESMBOItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolZRPZZPESMBO", typeof(purchaseProtocolZRPZZPESMBOItemType))]
        public itemType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public documentType printForm {
            get {
                return this.printFormField;
            }
            set {
                this.printFormField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] cryptoSign {
            get {
                return this.cryptoSignField;
            }
            set {
                this.cryptoSignField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/ecp-packetSpec/1")]
    public class ecppacketSpecBody {
        
        private itemType itemField;
        
        private documentType printFormField;
        
        private byte[] cryptoSignField;

        [System.Xml.Serialization.XmlElementAttribute("electronicContract", typeof(electronicContractItemType))]
        [System.Xml.Serialization.XmlElementAttribute("explanation", typeof(explanationItemType))]
        [System.Xml.Serialization.XmlElementAttribute("protocolCancellation", typeof(protocolCancellationType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocol", typeof(purchaseProtocolItemType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseProtocolPAEP", typeof(purchaseProtocolPAEPItemType))]
        public itemType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public documentType printForm {
            get {
                return this.printFormField;
            }
            set {
                this.printFormField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] cryptoSign {
            get {
                return this.cryptoSignField;
            }
            set {
                this.cryptoSignField = value;
            }
        }
    }
}
