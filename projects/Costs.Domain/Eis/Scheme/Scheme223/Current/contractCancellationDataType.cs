namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;
    using Eis.Scheme.SchemeInterfaces223;
    using Mirivex.Clr.Standard;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public partial class contractCancellationDataType : contractCompletingDataType, IContractCancellationDataType {
        
        private baseContractCancellationType baseContractCancellationCodeField;
        
        private string baseContractCancellationNameField;
        
        private baseRejectionDocType baseRejectionDocCodeField;
        
        private string baseRejectionDocNameField;
        
        private System.DateTime completionDateField;
        
        private System.DateTime additionalDocDateField;
        private bool additionalDocDateFieldSpecified;

        
        private string baseRejectionDocNumField;
        
        private System.DateTime baseRejectionDocDateField;

        IcustomerInfoType IContractCancellationDataType.customer {
            get {
                return this.customer;
            }
        }

        IcustomerInfoType IContractCancellationDataType.placer {
            get {
                return this.placer;
            }
        }

        IcontractCompletingDataTypeContractInfo IContractCancellationDataType.contractInfo {
            get {
                return base.contractInfo;
            }
        }

        string IContractCancellationDataType.baseContractCancellationCode {
            get {
                return this.baseContractCancellationCode.GetAttribute<XmlEnumAttribute>().Name;
            }
        }

        string IContractCancellationDataType.baseRejectionDocCode {
            get {
                return this.baseRejectionDocCode.GetAttribute<XmlEnumAttribute>().Name;
            }
        }

        /// <remarks/>
        public baseContractCancellationType baseContractCancellationCode {
            get {
                return this.baseContractCancellationCodeField;
            }
            set {
                this.baseContractCancellationCodeField = value;
            }
        }
        
        /// <remarks/>
        public string baseContractCancellationName {
            get {
                return this.baseContractCancellationNameField;
            }
            set {
                this.baseContractCancellationNameField = value;
            }
        }
        
        /// <remarks/>
        public baseRejectionDocType baseRejectionDocCode {
            get {
                return this.baseRejectionDocCodeField;
            }
            set {
                this.baseRejectionDocCodeField = value;
            }
        }
        
        /// <remarks/>
        public string baseRejectionDocName {
            get {
                return this.baseRejectionDocNameField;
            }
            set {
                this.baseRejectionDocNameField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime completionDate {
            get {
                return this.completionDateField;
            }
            set {
                this.completionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime additionalDocDate {
            get {
                return this.additionalDocDateField;
            }
            set {
                this.additionalDocDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additionalDocDateSpecified {
            get {
                return this.additionalDocDateFieldSpecified;
            }
            set {
                this.additionalDocDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string baseRejectionDocNum {
            get {
                return this.baseRejectionDocNumField;
            }
            set {
                this.baseRejectionDocNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime baseRejectionDocDate {
            get {
                return this.baseRejectionDocDateField;
            }
            set {
                this.baseRejectionDocDateField = value;
            }
        }
    }
}
