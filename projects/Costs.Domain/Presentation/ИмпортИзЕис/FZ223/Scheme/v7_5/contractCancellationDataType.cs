namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    using System.Xml.Serialization;
    using Mirivex.Clr.Standard;
    using e = Costs.Eis.Scheme.SchemeInterfaces223;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public class contractCancellationDataType 
        : contractCompletingDataType
        ,e::IContractCancellationDataType{
        
        private baseContractCancellationType baseContractCancellationCodeField;
        
        private string baseContractCancellationNameField;
        
        private baseRejectionDocType baseRejectionDocCodeField;
        
        private string baseRejectionDocNameField;
        
        private System.DateTime completionDateField;
        
        private System.DateTime additionalDocDateField;
        
        private bool additionalDocDateFieldSpecified;
        
        private string baseRejectionDocNumField;
        
        private System.DateTime baseRejectionDocDateField;
        
        public baseContractCancellationType baseContractCancellationCode
        {
            get
            {
                return this.baseContractCancellationCodeField;
            }
            set
            {
                this.baseContractCancellationCodeField = value;
            }
        }
        
        public string baseContractCancellationName
        {
            get
            {
                return this.baseContractCancellationNameField;
            }
            set
            {
                this.baseContractCancellationNameField = value;
            }
        }
        
        public baseRejectionDocType baseRejectionDocCode
        {
            get
            {
                return this.baseRejectionDocCodeField;
            }
            set
            {
                this.baseRejectionDocCodeField = value;
            }
        }
        
        public string baseRejectionDocName
        {
            get
            {
                return this.baseRejectionDocNameField;
            }
            set
            {
                this.baseRejectionDocNameField = value;
            }
        }
        
        public System.DateTime completionDate
        {
            get {
                return this.completionDateField;
            }
            set {
                this.completionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime additionalDocDate
        {
            get {
                return this.additionalDocDateField;
            }
            set {
                this.additionalDocDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additionalDocDateSpecified
        {
            get
            {
                return this.additionalDocDateFieldSpecified;
            }
            set
            {
                this.additionalDocDateFieldSpecified = value;
            }
        }

        public string baseRejectionDocNum
        {
            get
            {
                return this.baseRejectionDocNumField;
            }
            set
            {
                this.baseRejectionDocNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime baseRejectionDocDate
        {
            get {
                return this.baseRejectionDocDateField;
            }
            set {
                this.baseRejectionDocDateField = value;
            }
        }

        e.IcustomerInfoType e::IContractCancellationDataType.customer { get { return this.customer; } }
        e.IcustomerInfoType e::IContractCancellationDataType.placer { get { return this.placer; } }
        e.IcontractCompletingDataTypeContractInfo e::IContractCancellationDataType.contractInfo { get { return this.contractInfo; } }
        string e::IContractCancellationDataType.baseContractCancellationCode { get { return this.baseContractCancellationCode.GetAttribute<XmlEnumAttribute>().Name; } }
        string e::IContractCancellationDataType.baseRejectionDocCode { get { return this.baseRejectionDocCode.GetAttribute<XmlEnumAttribute>().Name; } }
    }
}
