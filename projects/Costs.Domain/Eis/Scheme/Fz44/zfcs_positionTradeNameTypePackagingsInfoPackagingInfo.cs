namespace Costs.Eis.Scheme.Fz44 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_positionTradeNameTypePackagingsInfoPackagingInfo {
        
        private zfcs_positionTradeNameTypePackagingsInfoPackagingInfoPrimaryPackagingInfo primaryPackagingInfoField;
        
        private decimal packaging1QuantityField;
        
        private int packaging2QuantityField;
        
        private zfcs_positionTradeNameTypePackagingsInfoPackagingInfoConsumerPackagingInfo consumerPackagingInfoField;
        
        /// <remarks/>
        public zfcs_positionTradeNameTypePackagingsInfoPackagingInfoPrimaryPackagingInfo primaryPackagingInfo {
            get {
                return this.primaryPackagingInfoField;
            }
            set {
                this.primaryPackagingInfoField = value;
            }
        }
        
        /// <remarks/>
        public decimal packaging1Quantity {
            get {
                return this.packaging1QuantityField;
            }
            set {
                this.packaging1QuantityField = value;
            }
        }
        
        /// <remarks/>
        public int packaging2Quantity {
            get {
                return this.packaging2QuantityField;
            }
            set {
                this.packaging2QuantityField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_positionTradeNameTypePackagingsInfoPackagingInfoConsumerPackagingInfo consumerPackagingInfo {
            get {
                return this.consumerPackagingInfoField;
            }
            set {
                this.consumerPackagingInfoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_positionTradeNameTypePackagingsInfoPackagingInfoPrimaryPackagingInfo {
        
        private string primaryPackagingCodeField;
        
        private string primaryPackagingNameField;
        
        /// <remarks/>
        public string primaryPackagingCode {
            get {
                return this.primaryPackagingCodeField;
            }
            set {
                this.primaryPackagingCodeField = value;
            }
        }
        
        /// <remarks/>
        public string primaryPackagingName {
            get {
                return this.primaryPackagingNameField;
            }
            set {
                this.primaryPackagingNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_positionTradeNameTypePackagingsInfoPackagingInfoConsumerPackagingInfo {
        
        private string consumerPackagingCodeField;
        
        private string consumerPackagingNameField;
        
        /// <remarks/>
        public string consumerPackagingCode {
            get {
                return this.consumerPackagingCodeField;
            }
            set {
                this.consumerPackagingCodeField = value;
            }
        }
        
        /// <remarks/>
        public string consumerPackagingName {
            get {
                return this.consumerPackagingNameField;
            }
            set {
                this.consumerPackagingNameField = value;
            }
        }
    }
}
