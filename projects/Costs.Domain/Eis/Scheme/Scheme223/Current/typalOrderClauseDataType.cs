namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/typalOrderClauseList/1")]
    public partial class typalOrderClauseDataType {
        
        private string guidField;
        
        private System.DateTime createDateTimeField;
        
        private string urlEISField;
        
        private string urlVSRZField;
        
        private string urlKisRmisField;
        
        private System.DateTime placeDateField;
        
        private bool placeDateFieldSpecified;
        
        private customerInfoType creatorField;
        
        private customerInfoType blockedCustomerField;
        
        private orderClauseStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private string nameField;
        
        private string registrationNumberField;
        
        private System.DateTime approveDateField;
        
        private System.DateTime useForBaseDateField;
        
        private string contractSignPeriodField;
        
        private string purchaseOrderField;
        
        private string additionalInfoField;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private string modificationReasonField;
        
        private string smbParticipationSpecificsField;
        
        private purchaseMethodType1[] purchaseMethodField;
        
        private customerInfoType[] customerInfoField;
        
        private documentListType attachmentsField;
        
        private byte[] signatureAuthorizedBodyField;
        
        private bool competitiveIsElectronicField;
        
        private bool competitiveIsElectronicFieldSpecified;
        
        private int paymentPeriodField;
        
        private bool paymentPeriodFieldSpecified;
        
        private paymentInfoType2[] gwsExtendedPaymentsField;
        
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
        public string urlKisRmis {
            get {
                return this.urlKisRmisField;
            }
            set {
                this.urlKisRmisField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime placeDate {
            get {
                return this.placeDateField;
            }
            set {
                this.placeDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool placeDateSpecified {
            get {
                return this.placeDateFieldSpecified;
            }
            set {
                this.placeDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public customerInfoType creator {
            get {
                return this.creatorField;
            }
            set {
                this.creatorField = value;
            }
        }

        /// <remarks/>
        public customerInfoType blockedCustomer {
            get {
                return this.blockedCustomerField;
            }
            set {
                this.blockedCustomerField = value;
            }
        }
        
        /// <remarks/>
        public orderClauseStatusType status {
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
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        public System.DateTime approveDate {
            get {
                return this.approveDateField;
            }
            set {
                this.approveDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime useForBaseDate {
            get {
                return this.useForBaseDateField;
            }
            set {
                this.useForBaseDateField = value;
            }
        }
        
        /// <remarks/>
        public string contractSignPeriod {
            get {
                return this.contractSignPeriodField;
            }
            set {
                this.contractSignPeriodField = value;
            }
        }
        
        /// <remarks/>
        public string purchaseOrder {
            get {
                return this.purchaseOrderField;
            }
            set {
                this.purchaseOrderField = value;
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
        public string modificationReason {
            get {
                return this.modificationReasonField;
            }
            set {
                this.modificationReasonField = value;
            }
        }
        
        /// <remarks/>
        public string smbParticipationSpecifics {
            get {
                return this.smbParticipationSpecificsField;
            }
            set {
                this.smbParticipationSpecificsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("purchaseMethod")]
        public purchaseMethodType1[] purchaseMethod {
            get {
                return this.purchaseMethodField;
            }
            set {
                this.purchaseMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("customerInfo")]
        public customerInfoType[] customerInfo {
            get {
                return this.customerInfoField;
            }
            set {
                this.customerInfoField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] signatureAuthorizedBody {
            get {
                return this.signatureAuthorizedBodyField;
            }
            set {
                this.signatureAuthorizedBodyField = value;
            }
        }
        
        /// <remarks/>
        public bool competitiveIsElectronic {
            get {
                return this.competitiveIsElectronicField;
            }
            set {
                this.competitiveIsElectronicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool competitiveIsElectronicSpecified {
            get {
                return this.competitiveIsElectronicFieldSpecified;
            }
            set {
                this.competitiveIsElectronicFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int paymentPeriod {
            get {
                return this.paymentPeriodField;
            }
            set {
                this.paymentPeriodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paymentPeriodSpecified {
            get {
                return this.paymentPeriodFieldSpecified;
            }
            set {
                this.paymentPeriodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("paymentInfo", IsNullable=false)]
        public paymentInfoType2[] gwsExtendedPayments {
            get {
                return this.gwsExtendedPaymentsField;
            }
            set {
                this.gwsExtendedPaymentsField = value;
            }
        }
    }
}
