using System;
using System.Xml.Serialization;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/exclusion/1")]
    public partial class exclusionDataType {
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private System.DateTime publishDateField;
        
        private System.DateTime firstPublishDateField;
        
        private string excAgencyNameField;
        
        private string excAgencyInnField;
        
        private string excAgencyKppField;
        
        private string exclusionEntityTypeNameField;
        
        private string regNumField;
        
        private System.DateTime relatedDataPublishedDateField;
        
        private string placerAgencyNameField;
        
        private string placerAgencyInnField;
        
        private string placerAgencyKppField;
        
        private string baseForExclusionTypeField;
        
        private string baseForExclusionNameField;
        
        private string orderAgencyNameField;
        
        private string orderAgencyInnField;
        
        private string orderAgencyKppField;
        
        private string docNameBaseForExclusionField;
        
        private System.DateTime baseForExclusionDateField;
        
        private string docNumBaseForExclusionField;
        
        private System.DateTime startConfirmDateField;
        
        private string additionalInfoField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime publishDate {
            get {
                return this.publishDateField;
            }
            set {
                this.publishDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime firstPublishDate {
            get {
                return this.firstPublishDateField;
            }
            set {
                this.firstPublishDateField = value;
            }
        }
        
        /// <remarks/>
        public string excAgencyName {
            get {
                return this.excAgencyNameField;
            }
            set {
                this.excAgencyNameField = value;
            }
        }
        
        /// <remarks/>
        public string excAgencyInn {
            get {
                return this.excAgencyInnField;
            }
            set {
                this.excAgencyInnField = value;
            }
        }
        
        /// <remarks/>
        public string excAgencyKpp {
            get {
                return this.excAgencyKppField;
            }
            set {
                this.excAgencyKppField = value;
            }
        }
        
        /// <remarks/>
        public string exclusionEntityTypeName {
            get {
                return this.exclusionEntityTypeNameField;
            }
            set {
                this.exclusionEntityTypeNameField = value;
            }
        }
        
        /// <remarks/>
        public string regNum {
            get {
                return this.regNumField;
            }
            set {
                this.regNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime relatedDataPublishedDate {
            get {
                return this.relatedDataPublishedDateField;
            }
            set {
                this.relatedDataPublishedDateField = value;
            }
        }
        
        /// <remarks/>
        public string placerAgencyName {
            get {
                return this.placerAgencyNameField;
            }
            set {
                this.placerAgencyNameField = value;
            }
        }
        
        /// <remarks/>
        public string placerAgencyInn {
            get {
                return this.placerAgencyInnField;
            }
            set {
                this.placerAgencyInnField = value;
            }
        }
        
        /// <remarks/>
        public string placerAgencyKpp {
            get {
                return this.placerAgencyKppField;
            }
            set {
                this.placerAgencyKppField = value;
            }
        }
        
        /// <remarks/>
        public string baseForExclusionType {
            get {
                return this.baseForExclusionTypeField;
            }
            set {
                this.baseForExclusionTypeField = value;
            }
        }
        
        /// <remarks/>
        public string baseForExclusionName {
            get {
                return this.baseForExclusionNameField;
            }
            set {
                this.baseForExclusionNameField = value;
            }
        }
        
        /// <remarks/>
        public string orderAgencyName {
            get {
                return this.orderAgencyNameField;
            }
            set {
                this.orderAgencyNameField = value;
            }
        }
        
        /// <remarks/>
        public string orderAgencyInn {
            get {
                return this.orderAgencyInnField;
            }
            set {
                this.orderAgencyInnField = value;
            }
        }
        
        /// <remarks/>
        public string orderAgencyKpp {
            get {
                return this.orderAgencyKppField;
            }
            set {
                this.orderAgencyKppField = value;
            }
        }
        
        /// <remarks/>
        public string docNameBaseForExclusion {
            get {
                return this.docNameBaseForExclusionField;
            }
            set {
                this.docNameBaseForExclusionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime baseForExclusionDate {
            get {
                return this.baseForExclusionDateField;
            }
            set {
                this.baseForExclusionDateField = value;
            }
        }
        
        /// <remarks/>
        public string docNumBaseForExclusion {
            get {
                return this.docNumBaseForExclusionField;
            }
            set {
                this.docNumBaseForExclusionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime startConfirmDate {
            get {
                return this.startConfirmDateField;
            }
            set {
                this.startConfirmDateField = value;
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
    }
}
