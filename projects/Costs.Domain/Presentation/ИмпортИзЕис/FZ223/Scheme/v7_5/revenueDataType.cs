namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5
{

    /// <summary>
    /// Объем выручки (данные)
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/revenue/1")]
    public class revenueDataType {
        
        private string guidField;
        
        private string registrationNumberField;
        
        private customerInfoType customerField;
        
        private string urlOOSField;
        
        private string urlVSRZField;
        
        private revenueStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private System.DateTime createDateTimeField;
        
        private string modificationDescriptionField;
        
        private System.DateTime modificationDateField;
        
        private bool modificationDateFieldSpecified;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private revenueType typeField;
        
        private int periodYearField;
        
        private object[] itemsField;

        private ItemsChoiceType3[] itemsElementNameField;

        private documentsInfoType[] documentsInfoField;
        
        private decimal contributionField;
        
        private documentListType attachmentsField;

        /// <remarks/>
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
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
        public customerInfoType customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        /// <remarks/>
        public string urlOOS {
            get {
                return this.urlOOSField;
            }
            set {
                this.urlOOSField = value;
            }
        }
        
        /// <remarks/>
        public string urlVSRZ {
            get {
                return this.urlVSRZField;
            }
            set {
                this.urlVSRZField = value;
            }
        }
        
        /// <remarks/>
        public revenueStatusType status {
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
        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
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
        public System.DateTime modificationDate {
            get {
                return this.modificationDateField;
            }
            set {
                this.modificationDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modificationDateSpecified {
            get {
                return this.modificationDateFieldSpecified;
            }
            set {
                this.modificationDateFieldSpecified = value;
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
        public revenueType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public int periodYear {
            get {
                return this.periodYearField;
            }
            set {
                this.periodYearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("activitiesInfo", typeof(revenueDataTypeActivitiesInfo))]
        [System.Xml.Serialization.XmlElementAttribute("childRevenue", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("commonRevenue", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("mainOrganization", typeof(customerInfoType))]
        [System.Xml.Serialization.XmlElementAttribute("organizations", typeof(revenueDataTypeOrganizations))]
        [System.Xml.Serialization.XmlElementAttribute("participating", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("periodQuarter", typeof(int))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType3[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("documentsInfo", IsNullable=false)]
        public documentsInfoType[] documentsInfo {
            get {
                return this.documentsInfoField;
            }
            set {
                this.documentsInfoField = value;
            }
        }
        
        /// <remarks/>
        public decimal contribution {
            get {
                return this.contributionField;
            }
            set {
                this.contributionField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/revenue/1")]
    public class revenueDataTypeActivitiesInfo {
        
        private decimal revenueAmountField;
        
        private bool revenueAmountFieldSpecified;
        
        private decimal totalByActivityField;
        
        private activityTypeAmountType[] activityTypeAmountsField;

        /// <remarks/>
        public decimal revenueAmount {
            get {
                return this.revenueAmountField;
            }
            set {
                this.revenueAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revenueAmountSpecified {
            get {
                return this.revenueAmountFieldSpecified;
            }
            set {
                this.revenueAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal totalByActivity {
            get {
                return this.totalByActivityField;
            }
            set {
                this.totalByActivityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("activityTypeAmount", IsNullable=false)]
        public activityTypeAmountType[] activityTypeAmounts {
            get {
                return this.activityTypeAmountsField;
            }
            set {
                this.activityTypeAmountsField = value;
            }
        }
    }
}
