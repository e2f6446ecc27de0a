namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3
{
    using System;
    using System.Xml.Serialization;
    using Costs.Eis.Scheme.SchemeInterfaces223;
    using Mirivex.Clr.Standard;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class contractCancellationDataType : contractCompletingDataType, IContractCancellationDataType
    {
        private baseContractCancellationType baseContractCancellationCodeField;

        private string baseContractCancellationNameField;

        private baseRejectionDocType baseRejectionDocCodeField;

        private string baseRejectionDocNameField;

        private System.DateTime completionDateField;

        private System.DateTime additionalDocDateField;

        private bool additionalDocDateFieldSpecified;

        private string baseRejectionDocNumField;

        private System.DateTime baseRejectionDocDateField;

        /// <remarks/>
        public baseContractCancellationType baseContractCancellationCode
        {
            get
            {
                return baseContractCancellationCodeField;
            }
            set
            {
                baseContractCancellationCodeField = value;
            }
        }

        /// <remarks/>
        public string baseContractCancellationName
        {
            get
            {
                return baseContractCancellationNameField;
            }
            set
            {
                baseContractCancellationNameField = value;
            }
        }

        /// <remarks/>
        public baseRejectionDocType baseRejectionDocCode
        {
            get
            {
                return baseRejectionDocCodeField;
            }
            set
            {
                baseRejectionDocCodeField = value;
            }
        }

        /// <remarks/>
        public string baseRejectionDocName
        {
            get
            {
                return baseRejectionDocNameField;
            }
            set
            {
                baseRejectionDocNameField = value;
            }
        }

        /// <remarks/>
        public System.DateTime completionDate
        {
            get
            {
                return completionDateField;
            }
            set
            {
                completionDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime additionalDocDate
        {
            get
            {
                return additionalDocDateField;
            }
            set
            {
                additionalDocDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additionalDocDateSpecified
        {
            get
            {
                return additionalDocDateFieldSpecified;
            }
            set
            {
                additionalDocDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string baseRejectionDocNum
        {
            get
            {
                return baseRejectionDocNumField;
            }
            set
            {
                baseRejectionDocNumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime baseRejectionDocDate
        {
            get
            {
                return baseRejectionDocDateField;
            }
            set
            {
                baseRejectionDocDateField = value;
            }
        }

		IcustomerInfoType IContractCancellationDataType.customer => customer;

		IcustomerInfoType IContractCancellationDataType.placer => placer;

		IcontractCompletingDataTypeContractInfo IContractCancellationDataType.contractInfo => contractInfo;
		
		string IContractCancellationDataType.baseContractCancellationCode => baseContractCancellationCode.GetAttribute<XmlEnumAttribute>().Name;
		string IContractCancellationDataType.baseRejectionDocCode => baseRejectionDocCode.GetAttribute<XmlEnumAttribute>().Name;
	}
}
