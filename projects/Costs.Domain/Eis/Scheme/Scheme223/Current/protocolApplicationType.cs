namespace Costs.Eis.Scheme.Scheme223.Current
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public class protocolApplicationType {
        
        private System.DateTime applicationDateField;
        
        private string applicationNumberField;
        
        private bool notDishonestField;
        
        private bool notDishonestFieldSpecified;
        
        private bool providerField;
        
        private bool providerFieldSpecified;
        
        private object itemField;
        
        private object[] itemsField;
        
        private string commodityAmountField;
        
        private string contractExecutionTermField;
        
        private string conditionProposalsField;
        
        private acceptedType2 acceptedField;
        
        private bool acceptedFieldSpecified;
        
        private rejectionReasonCodeType rejectionReasonCodeField;
        
        private bool rejectionReasonCodeFieldSpecified;
        
        private string rejectionReasonField;
        
        private protocolApplicationTypeQualyfingCompetitionInfo qualyfingCompetitionInfoField;
        
        private protocolApplicationTypeConsiderationResultInfo considerationResultInfoField;
        
        private winnerIndication winnerIndicationField;
        
        private bool winnerIndicationFieldSpecified;

        private protocolExtendBlockFieldType[] extendFieldsField;

        private applicationLotCriteriaType[] criteriaField;

        private string commissionDecisionField;

        private bool contractSignedField;

        private bool contractSignedFieldSpecified;

        private appliedDocumentType[] appliedDocumentsListField;

        private explanationRequestInfoType explanationRequestInfoField;

        private decimal additionalPriceField;

        private bool additionalPriceFieldSpecified;

        private int ratingField;

        private bool ratingFieldSpecified;

        private decimal assessmentResultField;

        private bool assessmentResultFieldSpecified;

        private string commissionDecisionPlaceField;
        
        /// <remarks/>
        public System.DateTime applicationDate {
            get {
                return this.applicationDateField;
            }
            set {
                this.applicationDateField = value;
            }
        }
        
        /// <remarks/>
        public string applicationNumber {
            get {
                return this.applicationNumberField;
            }
            set {
                this.applicationNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool notDishonest {
            get {
                return this.notDishonestField;
            }
            set {
                this.notDishonestField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notDishonestSpecified {
            get {
                return this.notDishonestFieldSpecified;
            }
            set {
                this.notDishonestFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool provider {
            get {
                return this.providerField;
            }
            set {
                this.providerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool providerSpecified {
            get {
                return this.providerFieldSpecified;
            }
            set {
                this.providerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nonResidentInfo", typeof(nonResidentInfoType))]
        [System.Xml.Serialization.XmlElementAttribute("supplierInfo", typeof(supplierMainInfoType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("currency", typeof(currencyType))]
        [System.Xml.Serialization.XmlElementAttribute("price", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("priceInfo", typeof(string))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        public string commodityAmount {
            get {
                return this.commodityAmountField;
            }
            set {
                this.commodityAmountField = value;
            }
        }
        
        /// <remarks/>
        public string contractExecutionTerm {
            get {
                return this.contractExecutionTermField;
            }
            set {
                this.contractExecutionTermField = value;
            }
        }
        
        /// <remarks/>
        public string conditionProposals {
            get {
                return this.conditionProposalsField;
            }
            set {
                this.conditionProposalsField = value;
            }
        }
        
        /// <remarks/>
        public acceptedType2 accepted {
            get {
                return this.acceptedField;
            }
            set {
                this.acceptedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acceptedSpecified {
            get {
                return this.acceptedFieldSpecified;
            }
            set {
                this.acceptedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public rejectionReasonCodeType rejectionReasonCode {
            get {
                return this.rejectionReasonCodeField;
            }
            set {
                this.rejectionReasonCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rejectionReasonCodeSpecified {
            get {
                return this.rejectionReasonCodeFieldSpecified;
            }
            set {
                this.rejectionReasonCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string rejectionReason {
            get {
                return this.rejectionReasonField;
            }
            set {
                this.rejectionReasonField = value;
            }
        }
        
        /// <remarks/>
        public protocolApplicationTypeQualyfingCompetitionInfo qualyfingCompetitionInfo {
            get {
                return this.qualyfingCompetitionInfoField;
            }
            set {
                this.qualyfingCompetitionInfoField = value;
            }
        }
        
        /// <remarks/>
        public protocolApplicationTypeConsiderationResultInfo considerationResultInfo {
            get {
                return this.considerationResultInfoField;
            }
            set {
                this.considerationResultInfoField = value;
            }
        }
        
        /// <remarks/>
        public winnerIndication winnerIndication {
            get {
                return this.winnerIndicationField;
            }
            set {
                this.winnerIndicationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool winnerIndicationSpecified {
            get {
                return this.winnerIndicationFieldSpecified;
            }
            set {
                this.winnerIndicationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("protocolExtendField", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public protocolExtendBlockFieldType[] extendFields {
            get {
                return this.extendFieldsField;
            }
            set {
                this.extendFieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("applicationLotCriteria", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public applicationLotCriteriaType[] criteria {
            get {
                return this.criteriaField;
            }
            set {
                this.criteriaField = value;
            }
        }
        
        /// <remarks/>
        public string commissionDecision {
            get {
                return this.commissionDecisionField;
            }
            set {
                this.commissionDecisionField = value;
            }
        }
        
        /// <remarks/>
        public bool contractSigned {
            get {
                return this.contractSignedField;
            }
            set {
                this.contractSignedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractSignedSpecified {
            get {
                return this.contractSignedFieldSpecified;
            }
            set {
                this.contractSignedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("appliedDocuments", IsNullable=false)]
        public appliedDocumentType[] appliedDocumentsList {
            get {
                return this.appliedDocumentsListField;
            }
            set {
                this.appliedDocumentsListField = value;
            }
        }
        
        /// <remarks/>
        public explanationRequestInfoType explanationRequestInfo {
            get {
                return this.explanationRequestInfoField;
            }
            set {
                this.explanationRequestInfoField = value;
            }
        }
        
        /// <remarks/>
        public decimal additionalPrice {
            get {
                return this.additionalPriceField;
            }
            set {
                this.additionalPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additionalPriceSpecified {
            get {
                return this.additionalPriceFieldSpecified;
            }
            set {
                this.additionalPriceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int rating {
            get {
                return this.ratingField;
            }
            set {
                this.ratingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ratingSpecified {
            get {
                return this.ratingFieldSpecified;
            }
            set {
                this.ratingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal assessmentResult {
            get {
                return this.assessmentResultField;
            }
            set {
                this.assessmentResultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool assessmentResultSpecified {
            get {
                return this.assessmentResultFieldSpecified;
            }
            set {
                this.assessmentResultFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string commissionDecisionPlace {
            get {
                return this.commissionDecisionPlaceField;
            }
            set {
                this.commissionDecisionPlaceField = value;
            }
        }
    }
}
