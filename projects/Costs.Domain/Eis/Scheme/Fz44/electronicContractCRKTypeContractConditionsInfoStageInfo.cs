namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class electronicContractCRKTypeContractConditionsInfoStageInfo {
        
        private long sidField;

        private bool sidFieldSpecified;

        private string externalSidField;
        
        private long purchaseStageSidField;
        
        private bool purchaseStageSidFieldSpecified;
        
        private string purchaseStageExternalSidField;
        
        private long indexNumField;

        private bool indexNumFieldSpecified;

        private string stageNameField;
        
        private relativeAndNotRelativeTermsType termsInfoField;
        
        private electronicContractCRKTypeContractConditionsInfoStageInfoPaymentsSumInfo paymentsSumInfoField;
        
        public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sidSpecified {
            get {
                return this.sidFieldSpecified;
            }
            set {
                this.sidFieldSpecified = value;
            }
        }

        public string externalSid {
            get {
                return this.externalSidField;
            }
            set {
                this.externalSidField = value;
            }
        }
        
        public long purchaseStageSid {
            get {
                return this.purchaseStageSidField;
            }
            set {
                this.purchaseStageSidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseStageSidSpecified {
            get {
                return this.purchaseStageSidFieldSpecified;
            }
            set {
                this.purchaseStageSidFieldSpecified = value;
            }
        }
        
        public string purchaseStageExternalSid {
            get {
                return this.purchaseStageExternalSidField;
            }
            set {
                this.purchaseStageExternalSidField = value;
            }
        }
        
        public long indexNum {
            get {
                return this.indexNumField;
            }
            set {
                this.indexNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool indexNumSpecified {
            get {
                return this.indexNumFieldSpecified;
            }
            set {
                this.indexNumFieldSpecified = value;
            }
        }
        
        public string stageName {
            get {
                return this.stageNameField;
            }
            set {
                this.stageNameField = value;
            }
        }
        
        public relativeAndNotRelativeTermsType termsInfo {
            get {
                return this.termsInfoField;
            }
            set {
                this.termsInfoField = value;
            }
        }
        
        public electronicContractCRKTypeContractConditionsInfoStageInfoPaymentsSumInfo paymentsSumInfo {
            get {
                return this.paymentsSumInfoField;
            }
            set {
                this.paymentsSumInfoField = value;
            }
        }
    }
}
