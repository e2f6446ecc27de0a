namespace Costs.Eis.Scheme.Scheme223.Current
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class subcontractorInfoDataType
    {
        private string guidField;

        private string registrationNumberField;

        private string urlEISField;

        private string urlVSRZField;

        private string urlKisRmisField;

        private string startExecutionTermField;

        private string endExecutionTermField;

        private System.DateTime createDateTimeField;

        private customerInfoType customerField;

        private customerInfoType placerField;

        private System.DateTime publicationDateField;

        private bool publicationDateFieldSpecified;

        private contractStatusType statusField;

        private bool statusFieldSpecified;

        private long versionField;

        private bool versionFieldSpecified;

        private string modificationDescriptionField;

        private string additionalInfoField;

        private string contractRegNumberField;

        private subcontractorInfoDataTypeContractInfo contractInfoField;

        private string nameField;

        private System.DateTime contractDateField;

        private string contractSubjectField;

        private decimal priceField;

        private decimal rubPriceField;

        private bool rubPriceFieldSpecified;

        private decimal exchangeRateField;

        private bool exchangeRateFieldSpecified;

        private System.DateTime exchangeRateDateField;

        private bool exchangeRateDateFieldSpecified;

        private currencyType currencyField;

        private System.DateTime startExecutionDateField;

        private bool startExecutionDateFieldSpecified;

        private System.DateTime endExecutionDateField;

        private bool endExecutionDateFieldSpecified;

        private supplierMainType[] subcontractorField;

        private longTermContractVolumesType longTermContractVolumesField;

        private positionType[] contractPositionsField;

        private decimal totalBudgetField;

        private bool totalBudgetFieldSpecified;

        private documentListType attachmentsField;

        private bool hasOkpdAndOkdpRowsField;

        private bool hasOkpdAndOkdpRowsFieldSpecified;

        private bool hasOkpd2RowsField;

        private bool hasOkpd2RowsFieldSpecified;

        private byte[] signatureAuthorizedBodyField;

        public string guid
        {
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
            }
        }

        public string registrationNumber
        {
            get
            {
                return this.registrationNumberField;
            }
            set
            {
                this.registrationNumberField = value;
            }
        }

        public string urlEIS
        {
            get
            {
                return this.urlEISField;
            }
            set
            {
                this.urlEISField = value;
            }
        }

        public string urlVSRZ
        {
            get
            {
                return this.urlVSRZField;
            }
            set
            {
                this.urlVSRZField = value;
            }
        }

        public string urlKisRmis
        {
            get
            {
                return this.urlKisRmisField;
            }
            set
            {
                this.urlKisRmisField = value;
            }
        }

        public string startExecutionTerm
        {
            get
            {
                return this.startExecutionTermField;
            }
            set
            {
                this.startExecutionTermField = value;
            }
        }

        public string endExecutionTerm
        {
            get
            {
                return this.endExecutionTermField;
            }
            set
            {
                this.endExecutionTermField = value;
            }
        }

        public System.DateTime createDateTime
        {
            get
            {
                return this.createDateTimeField;
            }
            set
            {
                this.createDateTimeField = value;
            }
        }

        public customerInfoType customer
        {
            get
            {
                return this.customerField;
            }
            set
            {
                this.customerField = value;
            }
        }

        public customerInfoType placer
        {
            get
            {
                return this.placerField;
            }
            set
            {
                this.placerField = value;
            }
        }

        public System.DateTime publicationDate
        {
            get
            {
                return this.publicationDateField;
            }
            set
            {
                this.publicationDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateSpecified
        {
            get
            {
                return this.publicationDateFieldSpecified;
            }
            set
            {
                this.publicationDateFieldSpecified = value;
            }
        }

        public contractStatusType status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified
        {
            get
            {
                return this.statusFieldSpecified;
            }
            set
            {
                this.statusFieldSpecified = value;
            }
        }

        public long version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified
        {
            get
            {
                return this.versionFieldSpecified;
            }
            set
            {
                this.versionFieldSpecified = value;
            }
        }

        public string modificationDescription
        {
            get
            {
                return this.modificationDescriptionField;
            }
            set
            {
                this.modificationDescriptionField = value;
            }
        }

        public string additionalInfo
        {
            get
            {
                return this.additionalInfoField;
            }
            set
            {
                this.additionalInfoField = value;
            }
        }

        public string contractRegNumber
        {
            get
            {
                return this.contractRegNumberField;
            }
            set
            {
                this.contractRegNumberField = value;
            }
        }

        public subcontractorInfoDataTypeContractInfo contractInfo
        {
            get
            {
                return this.contractInfoField;
            }
            set
            {
                this.contractInfoField = value;
            }
        }

        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime contractDate
        {
            get
            {
                return this.contractDateField;
            }
            set
            {
                this.contractDateField = value;
            }
        }

        public string contractSubject
        {
            get
            {
                return this.contractSubjectField;
            }
            set
            {
                this.contractSubjectField = value;
            }
        }

        public decimal price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        public decimal rubPrice
        {
            get
            {
                return this.rubPriceField;
            }
            set
            {
                this.rubPriceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rubPriceSpecified
        {
            get
            {
                return this.rubPriceFieldSpecified;
            }
            set
            {
                this.rubPriceFieldSpecified = value;
            }
        }

        public decimal exchangeRate
        {
            get
            {
                return this.exchangeRateField;
            }
            set
            {
                this.exchangeRateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exchangeRateSpecified
        {
            get
            {
                return this.exchangeRateFieldSpecified;
            }
            set
            {
                this.exchangeRateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime exchangeRateDate
        {
            get
            {
                return this.exchangeRateDateField;
            }
            set
            {
                this.exchangeRateDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exchangeRateDateSpecified
        {
            get
            {
                return this.exchangeRateDateFieldSpecified;
            }
            set
            {
                this.exchangeRateDateFieldSpecified = value;
            }
        }

        public currencyType currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime startExecutionDate
        {
            get
            {
                return this.startExecutionDateField;
            }
            set
            {
                this.startExecutionDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startExecutionDateSpecified
        {
            get
            {
                return this.startExecutionDateFieldSpecified;
            }
            set
            {
                this.startExecutionDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime endExecutionDate
        {
            get
            {
                return this.endExecutionDateField;
            }
            set
            {
                this.endExecutionDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endExecutionDateSpecified
        {
            get
            {
                return this.endExecutionDateFieldSpecified;
            }
            set
            {
                this.endExecutionDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("subcontractor")]
        public supplierMainType[] subcontractor
        {
            get
            {
                return this.subcontractorField;
            }
            set
            {
                this.subcontractorField = value;
            }
        }

        public longTermContractVolumesType longTermContractVolumes
        {
            get
            {
                return this.longTermContractVolumesField;
            }
            set
            {
                this.longTermContractVolumesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("contractPosition", IsNullable = false)]
        public positionType[] contractPositions
        {
            get
            {
                return this.contractPositionsField;
            }
            set
            {
                this.contractPositionsField = value;
            }
        }

        public decimal totalBudget
        {
            get
            {
                return this.totalBudgetField;
            }
            set
            {
                this.totalBudgetField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalBudgetSpecified
        {
            get
            {
                return this.totalBudgetFieldSpecified;
            }
            set
            {
                this.totalBudgetFieldSpecified = value;
            }
        }

        public documentListType attachments
        {
            get
            {
                return this.attachmentsField;
            }
            set
            {
                this.attachmentsField = value;
            }
        }

        public bool hasOkpdAndOkdpRows
        {
            get
            {
                return this.hasOkpdAndOkdpRowsField;
            }
            set
            {
                this.hasOkpdAndOkdpRowsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasOkpdAndOkdpRowsSpecified
        {
            get
            {
                return this.hasOkpdAndOkdpRowsFieldSpecified;
            }
            set
            {
                this.hasOkpdAndOkdpRowsFieldSpecified = value;
            }
        }

        public bool hasOkpd2Rows
        {
            get
            {
                return this.hasOkpd2RowsField;
            }
            set
            {
                this.hasOkpd2RowsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasOkpd2RowsSpecified
        {
            get
            {
                return this.hasOkpd2RowsFieldSpecified;
            }
            set
            {
                this.hasOkpd2RowsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] signatureAuthorizedBody
        {
            get
            {
                return this.signatureAuthorizedBodyField;
            }
            set
            {
                this.signatureAuthorizedBodyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class subcontractorInfoDataTypeContractInfo
    {
        private string contractInfoRegNumberField;

        private string agencyNameField;

        private string supplierNameField;

        private System.DateTime contractDateField;

        private string contractSubjectField;

        public string contractInfoRegNumber
        {
            get
            {
                return this.contractInfoRegNumberField;
            }
            set
            {
                this.contractInfoRegNumberField = value;
            }
        }

        public string agencyName
        {
            get
            {
                return this.agencyNameField;
            }
            set
            {
                this.agencyNameField = value;
            }
        }

        public string supplierName
        {
            get
            {
                return this.supplierNameField;
            }
            set
            {
                this.supplierNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime contractDate
        {
            get
            {
                return this.contractDateField;
            }
            set
            {
                this.contractDateField = value;
            }
        }

        public string contractSubject
        {
            get
            {
                return this.contractSubjectField;
            }
            set
            {
                this.contractSubjectField = value;
            }
        }
    }
}
