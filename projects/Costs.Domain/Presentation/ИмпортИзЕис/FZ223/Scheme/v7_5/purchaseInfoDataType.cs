namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/dishonestSupplier/1")]
    public class purchaseInfoDataType : purchaseInfoType {
        
        private string lotInfoField;
        
        private System.DateTime purchaseDateField;
        
        private bool purchaseDateFieldSpecified;
        
        private System.DateTime summingupDateField;
        
        private bool summingupDateFieldSpecified;
        
        private System.DateTime cancellationDateField;
        
        private bool cancellationDateFieldSpecified;
        
        private documentRequisitesType documentRequisitesField;

        /// <remarks/>
        public string lotInfo {
            get {
                return this.lotInfoField;
            }
            set {
                this.lotInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime purchaseDate {
            get {
                return this.purchaseDateField;
            }
            set {
                this.purchaseDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseDateSpecified {
            get {
                return this.purchaseDateFieldSpecified;
            }
            set {
                this.purchaseDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime summingupDate {
            get {
                return this.summingupDateField;
            }
            set {
                this.summingupDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summingupDateSpecified {
            get {
                return this.summingupDateFieldSpecified;
            }
            set {
                this.summingupDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime cancellationDate {
            get {
                return this.cancellationDateField;
            }
            set {
                this.cancellationDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cancellationDateSpecified {
            get {
                return this.cancellationDateFieldSpecified;
            }
            set {
                this.cancellationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public documentRequisitesType documentRequisites {
            get {
                return this.documentRequisitesField;
            }
            set {
                this.documentRequisitesField = value;
            }
        }
    }
}
