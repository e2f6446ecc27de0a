namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class volumeInnovPurchaseData {
        
        private string guidField;
        
        private string parentIdField;
        
        private string urlEISField;
        
        private string urlVSRZField;
        
        private System.DateTime createDateTimeField;
        
        private customerInfoType customerField;
        
        private customerInfoType placerField;
        
        private System.DateTime publicationDateField;
        
        private bool publicationDateFieldSpecified;
        
        private volumePurchaseStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private long versionField;
        
        private string modificationDescriptionField;
        
        private int yearField;
        
        private purchaseIndicatorType[] purchaseIndicatorListTypeField;
        
        private documentListType attachmentsField;
        
        private bool notBuyInnovIn2015Field;
        
        private bool notBuyInnovIn2015FieldSpecified;
        
        private decimal sgozRepPerField;
        
        private bool sgozRepPerFieldSpecified;
        
        private decimal sgozNotBuyP71352RepPerField;
        
        private bool sgozNotBuyP71352RepPerFieldSpecified;
        
        private decimal sgozLastYearField;
        
        private bool sgozLastYearFieldSpecified;
        
        private decimal sgozNotBuyP71352LastPerField;
        
        private bool sgozNotBuyP71352LastPerFieldSpecified;
        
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
        public string parentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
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
        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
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
        public customerInfoType placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime publicationDate {
            get {
                return this.publicationDateField;
            }
            set {
                this.publicationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateSpecified {
            get {
                return this.publicationDateFieldSpecified;
            }
            set {
                this.publicationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public volumePurchaseStatusType status {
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
        public string modificationDescription {
            get {
                return this.modificationDescriptionField;
            }
            set {
                this.modificationDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public int year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public purchaseIndicatorType[] purchaseIndicatorListType {
            get {
                return this.purchaseIndicatorListTypeField;
            }
            set {
                this.purchaseIndicatorListTypeField = value;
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
        public bool notBuyInnovIn2015 {
            get {
                return this.notBuyInnovIn2015Field;
            }
            set {
                this.notBuyInnovIn2015Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notBuyInnovIn2015Specified {
            get {
                return this.notBuyInnovIn2015FieldSpecified;
            }
            set {
                this.notBuyInnovIn2015FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal sgozRepPer {
            get {
                return this.sgozRepPerField;
            }
            set {
                this.sgozRepPerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sgozRepPerSpecified {
            get {
                return this.sgozRepPerFieldSpecified;
            }
            set {
                this.sgozRepPerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal sgozNotBuyP71352RepPer {
            get {
                return this.sgozNotBuyP71352RepPerField;
            }
            set {
                this.sgozNotBuyP71352RepPerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sgozNotBuyP71352RepPerSpecified {
            get {
                return this.sgozNotBuyP71352RepPerFieldSpecified;
            }
            set {
                this.sgozNotBuyP71352RepPerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal sgozLastYear {
            get {
                return this.sgozLastYearField;
            }
            set {
                this.sgozLastYearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sgozLastYearSpecified {
            get {
                return this.sgozLastYearFieldSpecified;
            }
            set {
                this.sgozLastYearFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal sgozNotBuyP71352LastPer {
            get {
                return this.sgozNotBuyP71352LastPerField;
            }
            set {
                this.sgozNotBuyP71352LastPerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sgozNotBuyP71352LastPerSpecified {
            get {
                return this.sgozNotBuyP71352LastPerFieldSpecified;
            }
            set {
                this.sgozNotBuyP71352LastPerFieldSpecified = value;
            }
        }
    }
}
