namespace Costs.Eis.Scheme.Scheme223.Current
{
    using System;
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/notificationIssue/1")]
    public partial class notificationIssueData {
        
        private string guidField;
        
        private string urlEISField;
        
        private string urlVSRZField;
        
        private customerInfoType controlAgencyField;
        
        private customerInfoType supervisorAgencyField;
        
        private customerInfoType customerField;
        
        private customerInfoType placerField;
        
        private System.DateTime notificationReceiptDateField;
        
        private bool notificationReceiptDateFieldSpecified;
        
        private string additionalInfoField;
        
        private notificationIssueDataConclusionComplianceInfo conclusionComplianceInfoField;
        
        private notificationIssueDataStopCommodityItems[] stopCommodityItemsField;
        
        private documentListType attachmentsField;
        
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
        
        public customerInfoType controlAgency
        {
            get
            {
                return this.controlAgencyField;
            }
            set
            {
                this.controlAgencyField = value;
            }
        }
        
        public customerInfoType supervisorAgency
        {
            get
            {
                return this.supervisorAgencyField;
            }
            set
            {
                this.supervisorAgencyField = value;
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
        
        public System.DateTime notificationReceiptDate
        {
            get
            {
                return this.notificationReceiptDateField;
            }
            set
            {
                this.notificationReceiptDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notificationReceiptDateSpecified
        {
            get
            {
                return this.notificationReceiptDateFieldSpecified;
            }
            set
            {
                this.notificationReceiptDateFieldSpecified = value;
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
        
        public notificationIssueDataConclusionComplianceInfo conclusionComplianceInfo
        {
            get
            {
                return this.conclusionComplianceInfoField;
            }
            set
            {
                this.conclusionComplianceInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("stopCommodityItems")]
        public notificationIssueDataStopCommodityItems[] stopCommodityItems
        {
            get
            {
                return this.stopCommodityItemsField;
            }
            set
            {
                this.stopCommodityItemsField = value;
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
    }
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/notificationIssue/1")]
    public partial class notificationIssueDataConclusionComplianceInfo {
        
        private string conclusionRegNumberField;
        
        private string planRegNumberField;
        
        private System.DateTime issueDateField;

        private bool issueDateFieldSpecified;
        
        private planInformationType planInformationTypeField;
        
        private long planVersionField;
        
        private bool planVersionFieldSpecified;
        
        private long planProjectVersionField;
        
        private bool planProjectVersionFieldSpecified;
        
        private planType planTypeField;
        
        private bool planTypeFieldSpecified;
        
        private placementType1 placementTypeField;
        
        private bool placementTypeFieldSpecified;

        public string conclusionRegNumber {
            get {
                return this.conclusionRegNumberField;
            }
            set {
                this.conclusionRegNumberField = value;
            }
        }
        
        public string planRegNumber {
            get {
                return this.planRegNumberField;
            }
            set {
                this.planRegNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime issueDate {
            get {
                return this.issueDateField;
            }
            set {
                this.issueDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool issueDateSpecified {
            get {
                return this.issueDateFieldSpecified;
            }
            set {
                this.issueDateFieldSpecified = value;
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
        
        public long planVersion {
            get {
                return this.planVersionField;
            }
            set {
                this.planVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool planVersionSpecified {
            get {
                return this.planVersionFieldSpecified;
            }
            set {
                this.planVersionFieldSpecified = value;
            }
        }
        
        public long planProjectVersion {
            get {
                return this.planProjectVersionField;
            }
            set {
                this.planProjectVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool planProjectVersionSpecified {
            get {
                return this.planProjectVersionFieldSpecified;
            }
            set {
                this.planProjectVersionFieldSpecified = value;
            }
        }
        
        public planType planType {
            get {
                return this.planTypeField;
            }
            set {
                this.planTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool planTypeSpecified {
            get {
                return this.planTypeFieldSpecified;
            }
            set {
                this.planTypeFieldSpecified = value;
            }
        }
        
        public placementType1 placementType {
            get {
                return this.placementTypeField;
            }
            set {
                this.placementTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool placementTypeSpecified {
            get {
                return this.placementTypeFieldSpecified;
            }
            set {
                this.placementTypeFieldSpecified = value;
            }
        }
    }
}
