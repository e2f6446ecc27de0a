namespace Costs.Eis.Scheme.Scheme223.Current
{
    using System;
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/missedNotice/1")]
    public partial class missedNoticeData {
        
        private string guidField;
        
        private System.DateTime placementDateField;
        
        private missedNoticeType typeField;
        
        private string regNumberField;
        
        private planInformationType planInformationTypeField;
        
        private string planGuidField;
        
        private customerInfo2Type authorityAgencyField;
        
        private customerInfo2Type customerAgencyField;
        
        private string additionalInfoField;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;


        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime placementDate {
            get {
                return this.placementDateField;
            }
            set {
                this.placementDateField = value;
            }
        }
        
        public missedNoticeType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string regNumber {
            get {
                return this.regNumberField;
            }
            set {
                this.regNumberField = value;
            }
        }
        
        public planInformationType planInformationType {
            get {
                return this.planInformationTypeField;
            }
            set {
                this.planInformationTypeField = value;
            }
        }
        
        public string planGuid {
            get {
                return this.planGuidField;
            }
            set {
                this.planGuidField = value;
            }
        }
        
        public customerInfo2Type authorityAgency {
            get {
                return this.authorityAgencyField;
            }
            set {
                this.authorityAgencyField = value;
            }
        }
        
        public customerInfo2Type customerAgency {
            get {
                return this.customerAgencyField;
            }
            set {
                this.customerAgencyField = value;
            }
        }
        
        public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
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
    }
}
