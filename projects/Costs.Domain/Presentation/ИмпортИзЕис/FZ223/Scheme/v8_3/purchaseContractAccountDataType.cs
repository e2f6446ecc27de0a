namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseContractAccountDataType {
        
        private string guidField;

        private string parentIdField;

        private System.DateTime creationDateTimeField;

        private string urlEISField;

        private string urlVSRZField;

        private customerInfoType placerField;

        private customerInfoType customerField;

        private System.DateTime periodField;

        private uint contractsNumberField;

        private decimal contractsOverallCostField;

        private uint contractsNumberInnovationField;

        private bool contractsNumberInnovationFieldSpecified;

        private decimal contractsOverallCostInnovationField;

        private bool contractsOverallCostInnovationFieldSpecified;

        private currencyType currencyField;

        private System.DateTime publicationDateTimeField;

        private bool publicationDateTimeFieldSpecified;

        private int typeCodeField;

        private string typeDescriptionField;

        private purchaseContractAccountStatusType statusField;

        private bool statusFieldSpecified;

        private long versionField;

        private bool versionFieldSpecified;

        private string modificationDescriptionField;

        private documentListType attachmentsField;

        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public string parentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }
        
        public System.DateTime creationDateTime {
            get {
                return this.creationDateTimeField;
            }
            set {
                this.creationDateTimeField = value;
            }
        }
        
        public string urlEIS {
            get {
                return this.urlEISField;
            }
            set {
                this.urlEISField = value;
            }
        }
        
        public string urlVSRZ {
            get {
                return this.urlVSRZField;
            }
            set {
                this.urlVSRZField = value;
            }
        }
        
        public customerInfoType placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
            }
        }
        
        public customerInfoType customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
        
        public uint contractsNumber {
            get {
                return this.contractsNumberField;
            }
            set {
                this.contractsNumberField = value;
            }
        }
        
        public decimal contractsOverallCost {
            get {
                return this.contractsOverallCostField;
            }
            set {
                this.contractsOverallCostField = value;
            }
        }
        
        public uint contractsNumberInnovation {
            get {
                return this.contractsNumberInnovationField;
            }
            set {
                this.contractsNumberInnovationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractsNumberInnovationSpecified {
            get {
                return this.contractsNumberInnovationFieldSpecified;
            }
            set {
                this.contractsNumberInnovationFieldSpecified = value;
            }
        }
        
        public decimal contractsOverallCostInnovation {
            get {
                return this.contractsOverallCostInnovationField;
            }
            set {
                this.contractsOverallCostInnovationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractsOverallCostInnovationSpecified {
            get {
                return this.contractsOverallCostInnovationFieldSpecified;
            }
            set {
                this.contractsOverallCostInnovationFieldSpecified = value;
            }
        }
        
        public currencyType currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public System.DateTime publicationDateTime {
            get {
                return this.publicationDateTimeField;
            }
            set {
                this.publicationDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateTimeSpecified {
            get {
                return this.publicationDateTimeFieldSpecified;
            }
            set {
                this.publicationDateTimeFieldSpecified = value;
            }
        }
        
        public int typeCode {
            get {
                return this.typeCodeField;
            }
            set {
                this.typeCodeField = value;
            }
        }
        
        public string typeDescription {
            get {
                return this.typeDescriptionField;
            }
            set {
                this.typeDescriptionField = value;
            }
        }
        
        public purchaseContractAccountStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        public long version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified {
            get {
                return this.versionFieldSpecified;
            }
            set {
                this.versionFieldSpecified = value;
            }
        }
        
        public string modificationDescription {
            get {
                return this.modificationDescriptionField;
            }
            set {
                this.modificationDescriptionField = value;
            }
        }
        
        public documentListType attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
    }
}
