namespace Costs.Eis.Scheme.Scheme223.Current {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolRZ2AE94FZDataType : purchaseProtocolBaseDataType {
        
        private System.DateTime procedureDateField;
        
        private bool procedureDateFieldSpecified;
        
        private string procedurePlaceField;
        
        private System.DateTime protocolSignDateField;
        
        private protocolRequisitesType protocolRZ1RequisitesField;

        private protocolRequisitesType protocolPARequisitesField;

        private string commissionNumberField;

        private string commissionNameField;

        private string commissionResultField;

        private protocolRZ2AELotApplications[] lotApplicationsListField;

        /// <remarks/>
        public System.DateTime procedureDate {
            get {
                return this.procedureDateField;
            }
            set {
                this.procedureDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool procedureDateSpecified {
            get {
                return this.procedureDateFieldSpecified;
            }
            set {
                this.procedureDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string procedurePlace {
            get {
                return this.procedurePlaceField;
            }
            set {
                this.procedurePlaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime protocolSignDate {
            get {
                return this.protocolSignDateField;
            }
            set {
                this.protocolSignDateField = value;
            }
        }
        
        /// <remarks/>
        public protocolRequisitesType protocolRZ1Requisites {
            get {
                return this.protocolRZ1RequisitesField;
            }
            set {
                this.protocolRZ1RequisitesField = value;
            }
        }
        
        /// <remarks/>
        public protocolRequisitesType protocolPARequisites {
            get {
                return this.protocolPARequisitesField;
            }
            set {
                this.protocolPARequisitesField = value;
            }
        }
        
        /// <remarks/>
        public string commissionNumber {
            get {
                return this.commissionNumberField;
            }
            set {
                this.commissionNumberField = value;
            }
        }
        
        /// <remarks/>
        public string commissionName {
            get {
                return this.commissionNameField;
            }
            set {
                this.commissionNameField = value;
            }
        }
        
        /// <remarks/>
        public string commissionResult {
            get {
                return this.commissionResultField;
            }
            set {
                this.commissionResultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("protocolLotApplications", IsNullable=false)]
        public protocolRZ2AELotApplications[] lotApplicationsList {
            get {
                return this.lotApplicationsListField;
            }
            set {
                this.lotApplicationsListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class protocolRZ2AELotApplications {
        
        private string guidField;
        
        private int ordinalNumberField;
        
        private string subjectField;
        
        private string assessmentOrderField;
        
        private object[] itemsField;
        
        private ItemsChoiceType9[] itemsElementNameField;
        
        private protocolRZ2AEApplicationType[] applicationField;
        
        private documentRequirementType[] documentsRequirementField;
        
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
        public int ordinalNumber {
            get {
                return this.ordinalNumberField;
            }
            set {
                this.ordinalNumberField = value;
            }
        }
        
        /// <remarks/>
        public string subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        /// <remarks/>
        public string assessmentOrder {
            get {
                return this.assessmentOrderField;
            }
            set {
                this.assessmentOrderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("commodityPrice", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("currency", typeof(currencyType))]
        [System.Xml.Serialization.XmlElementAttribute("initialSum", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("initialSumInfo", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("maxContractPrice", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("priceFormula", typeof(string))]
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
        public ItemsChoiceType9[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("application")]
        public protocolRZ2AEApplicationType[] application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("documentsRequirement")]
        public documentRequirementType[] documentsRequirement {
            get {
                return this.documentsRequirementField;
            }
            set {
                this.documentsRequirementField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class protocolRZ2AEApplicationType {
        
        private string applicationNumberField;
        
        private System.DateTime applicationDateField;
        
        private object itemField;
        
        private string applicationRateField;
        
        private bool contractSignedField;
        
        private bool contractSignedFieldSpecified;
        
        private decimal assessmentResultField;
        
        private bool assessmentResultFieldSpecified;
        
        private bool notDishonestField;
        
        private bool notDishonestFieldSpecified;

        private bool providerField;

        private bool providerFieldSpecified;

        private object item1Field;

        private acceptedType acceptedField;

        private bool acceptedFieldSpecified;

        private rejectionReasonCodeType rejectionReasonCodeField;

        private bool rejectionReasonCodeFieldSpecified;

        private string rejectionReasonField;

        private applicationLotCriteriaType[] criteriaField;

        private string commodityAmountField;

        private string contractExecutionTermField;

        private string conditionProposalsField;

        private appliedDocumentType[] appliedDocumentsListField;

        private string commissionDecisionPlaceField;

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
        public System.DateTime applicationDate {
            get {
                return this.applicationDateField;
            }
            set {
                this.applicationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lastPrice", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("lastPriceInfo", typeof(string))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string applicationRate {
            get {
                return this.applicationRateField;
            }
            set {
                this.applicationRateField = value;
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
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
        
        /// <remarks/>
        public acceptedType accepted {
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
