namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public partial class purchasePlanDataType : basePurchasePlanDataType {
        
        private System.DateTime createDateTimeField;
        
        private string urlEISField;

        private string urlVSRZField;

        private string registrationNumberField;
        
        private string nameField;
        
        private string additionalInfoField;
        
        private System.DateTime startDateField;
        
        private System.DateTime endDateField;
        
        private System.DateTime approveDateField;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private bool isDigitFormField;
        
        private bool summSizeCh15Field;
        
        private bool isImportedFromVSRZField;
        
        private purchasePlanStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private string modificationDescriptionField;
        
        private bool useNewClassifiersField;
        
        private bool useNewClassifiersFieldSpecified;
        
        private documentListType attachmentsField;
        
        private decimal excludeVolumeField;
        
        private bool excludeVolumeFieldSpecified;
        
        private decimal volumeSMBField;
        
        private bool volumeSMBFieldSpecified;
        
        private decimal annualVolumeField;
        
        private bool annualVolumeFieldSpecified;
        
        private decimal percentSMBField;
        
        private bool percentSMBFieldSpecified;
        
        private bool smbPartitionChangedField;
        
        private bool annualVolumeSMBLess15PercentField;
        
        private int reportingYearField;
        
        private decimal previousYearAnnualVolumeField;
        
        private bool previousYearAnnualVolumeFieldSpecified;
        
        private decimal previousYearAnnualVolumeHiTechField;
        
        private bool previousYearAnnualVolumeHiTechFieldSpecified;
        
        private decimal previousYearAnnualVolumeHiTechSMBField;
        
        private bool previousYearAnnualVolumeHiTechSMBFieldSpecified;
        
        private decimal annualVolumeHiTechSummField;
        
        private bool annualVolumeHiTechSummFieldSpecified;
        
        private decimal annualVolumeHiTechIncreaseField;
        
        private bool annualVolumeHiTechIncreaseFieldSpecified;
        
        private decimal annualVolumeHiTechPercentField;
        
        private bool annualVolumeHiTechPercentFieldSpecified;
        
        private decimal annualVolumeHiTechSMBSummField;
        
        private bool annualVolumeHiTechSMBSummFieldSpecified;
        
        private decimal annualVolumeHiTechSMBIncreaseField;
        
        private bool annualVolumeHiTechSMBIncreaseFieldSpecified;
        
        private decimal annualVolumeHiTechSMBPercentField;
        
        private bool annualVolumeHiTechSMBPercentFieldSpecified;
        
        public purchasePlanDataType() {
            this.isDigitFormField = false;
            this.summSizeCh15Field = false;
            this.isImportedFromVSRZField = false;
            this.smbPartitionChangedField = false;
            this.annualVolumeSMBLess15PercentField = false;
        }
        
        /// <remarks/>
        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        /// <remarks/>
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
                return urlVSRZField;
            }
            set {
                urlVSRZField = value;
            }
        }

        /// <remarks/>
        public string registrationNumber {
            get {
                return this.registrationNumberField;
            }
            set {
                this.registrationNumberField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime approveDate {
            get {
                return this.approveDateField;
            }
            set {
                this.approveDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime publicationDateTime {
            get {
                return this.publicationDateTimeField;
            }
            set {
                this.publicationDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateTimeSpecified {
            get {
                return this.publicationDateTimeFieldSpecified;
            }
            set {
                this.publicationDateTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isDigitForm {
            get {
                return this.isDigitFormField;
            }
            set {
                this.isDigitFormField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool summSizeCh15 {
            get {
                return this.summSizeCh15Field;
            }
            set {
                this.summSizeCh15Field = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isImportedFromVSRZ {
            get {
                return this.isImportedFromVSRZField;
            }
            set {
                this.isImportedFromVSRZField = value;
            }
        }
        
        /// <remarks/>
        public purchasePlanStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified {
            get {
                return this.versionFieldSpecified;
            }
            set {
                this.versionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string modificationDescription {
            get {
                return this.modificationDescriptionField;
            }
            set {
                this.modificationDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public bool useNewClassifiers {
            get {
                return this.useNewClassifiersField;
            }
            set {
                this.useNewClassifiersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useNewClassifiersSpecified {
            get {
                return this.useNewClassifiersFieldSpecified;
            }
            set {
                this.useNewClassifiersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public documentListType attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
        
        /// <remarks/>
        public decimal excludeVolume {
            get {
                return this.excludeVolumeField;
            }
            set {
                this.excludeVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool excludeVolumeSpecified {
            get {
                return this.excludeVolumeFieldSpecified;
            }
            set {
                this.excludeVolumeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal volumeSMB {
            get {
                return this.volumeSMBField;
            }
            set {
                this.volumeSMBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumeSMBSpecified {
            get {
                return this.volumeSMBFieldSpecified;
            }
            set {
                this.volumeSMBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal annualVolume {
            get {
                return this.annualVolumeField;
            }
            set {
                this.annualVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool annualVolumeSpecified {
            get {
                return this.annualVolumeFieldSpecified;
            }
            set {
                this.annualVolumeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal percentSMB {
            get {
                return this.percentSMBField;
            }
            set {
                this.percentSMBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percentSMBSpecified {
            get {
                return this.percentSMBFieldSpecified;
            }
            set {
                this.percentSMBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool smbPartitionChanged {
            get {
                return this.smbPartitionChangedField;
            }
            set {
                this.smbPartitionChangedField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool annualVolumeSMBLess15Percent {
            get {
                return this.annualVolumeSMBLess15PercentField;
            }
            set {
                this.annualVolumeSMBLess15PercentField = value;
            }
        }
        
        /// <remarks/>
        public int reportingYear {
            get {
                return this.reportingYearField;
            }
            set {
                this.reportingYearField = value;
            }
        }
        
        /// <remarks/>
        public decimal previousYearAnnualVolume {
            get {
                return this.previousYearAnnualVolumeField;
            }
            set {
                this.previousYearAnnualVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool previousYearAnnualVolumeSpecified {
            get {
                return this.previousYearAnnualVolumeFieldSpecified;
            }
            set {
                this.previousYearAnnualVolumeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal previousYearAnnualVolumeHiTech {
            get {
                return this.previousYearAnnualVolumeHiTechField;
            }
            set {
                this.previousYearAnnualVolumeHiTechField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool previousYearAnnualVolumeHiTechSpecified {
            get {
                return this.previousYearAnnualVolumeHiTechFieldSpecified;
            }
            set {
                this.previousYearAnnualVolumeHiTechFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal previousYearAnnualVolumeHiTechSMB {
            get {
                return this.previousYearAnnualVolumeHiTechSMBField;
            }
            set {
                this.previousYearAnnualVolumeHiTechSMBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool previousYearAnnualVolumeHiTechSMBSpecified {
            get {
                return this.previousYearAnnualVolumeHiTechSMBFieldSpecified;
            }
            set {
                this.previousYearAnnualVolumeHiTechSMBFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal annualVolumeHiTechSumm {
            get {
                return this.annualVolumeHiTechSummField;
            }
            set {
                this.annualVolumeHiTechSummField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool annualVolumeHiTechSummSpecified {
            get {
                return this.annualVolumeHiTechSummFieldSpecified;
            }
            set {
                this.annualVolumeHiTechSummFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal annualVolumeHiTechIncrease {
            get {
                return this.annualVolumeHiTechIncreaseField;
            }
            set {
                this.annualVolumeHiTechIncreaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool annualVolumeHiTechIncreaseSpecified {
            get {
                return this.annualVolumeHiTechIncreaseFieldSpecified;
            }
            set {
                this.annualVolumeHiTechIncreaseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal annualVolumeHiTechPercent {
            get {
                return this.annualVolumeHiTechPercentField;
            }
            set {
                this.annualVolumeHiTechPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool annualVolumeHiTechPercentSpecified {
            get {
                return this.annualVolumeHiTechPercentFieldSpecified;
            }
            set {
                this.annualVolumeHiTechPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal annualVolumeHiTechSMBSumm {
            get {
                return this.annualVolumeHiTechSMBSummField;
            }
            set {
                this.annualVolumeHiTechSMBSummField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool annualVolumeHiTechSMBSummSpecified {
            get {
                return this.annualVolumeHiTechSMBSummFieldSpecified;
            }
            set {
                this.annualVolumeHiTechSMBSummFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal annualVolumeHiTechSMBIncrease {
            get {
                return this.annualVolumeHiTechSMBIncreaseField;
            }
            set {
                this.annualVolumeHiTechSMBIncreaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool annualVolumeHiTechSMBIncreaseSpecified {
            get {
                return this.annualVolumeHiTechSMBIncreaseFieldSpecified;
            }
            set {
                this.annualVolumeHiTechSMBIncreaseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal annualVolumeHiTechSMBPercent {
            get {
                return this.annualVolumeHiTechSMBPercentField;
            }
            set {
                this.annualVolumeHiTechSMBPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool annualVolumeHiTechSMBPercentSpecified {
            get {
                return this.annualVolumeHiTechSMBPercentFieldSpecified;
            }
            set {
                this.annualVolumeHiTechSMBPercentFieldSpecified = value;
            }
        }
    }
}
