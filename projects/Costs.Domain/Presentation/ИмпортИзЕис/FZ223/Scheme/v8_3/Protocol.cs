using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolPAEPDataType : purchaseProtocolBaseDataType {
        
        private System.DateTime protocolSignDateField;
        
        private protocolPAEPLotApplications[] lotApplicationsListField;
        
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
        [System.Xml.Serialization.XmlArrayItemAttribute("protocolLotApplications", IsNullable=false)]
        public protocolPAEPLotApplications[] lotApplicationsList {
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
    public partial class protocolPAEPLotApplications {
        
        private string guidField;
        
        private int ordinalNumberField;
        
        private string subjectField;
        
        private object[] itemsField;
        
        private protocolPAEPApplicationType[] applicationField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("currency", typeof(currencyType))]
        [System.Xml.Serialization.XmlElementAttribute("initialSum", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("initialSumInfo", typeof(string))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("application")]
        public protocolPAEPApplicationType[] application {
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
    public partial class protocolPAEPApplicationType {
        
        private string applicationNumberField;
        
        private object[] itemsField;
        
        private string commodityAmountField;
        
        private string contractExecutionTermField;
        
        private bool notDishonestField;
        
        private bool notDishonestFieldSpecified;
        
        private bool providerField;
        
        private object itemField;
        
        private appliedDocumentType[] appliedDocumentsListField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("currency", typeof(currencyType))]
        [System.Xml.Serialization.XmlElementAttribute("lastPrice", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("lastPriceInfo", typeof(string))]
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
        [System.Xml.Serialization.XmlArrayItemAttribute("appliedDocuments", IsNullable=false)]
        public appliedDocumentType[] appliedDocumentsList {
            get {
                return this.appliedDocumentsListField;
            }
            set {
                this.appliedDocumentsListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolPAAE94FZDataType : purchaseProtocolBaseDataType {
        
        private System.DateTime auctionStartDateField;
        
        private System.DateTime auctionEndDateField;
        
        private protocolRequisitesType protocolRZ1RequisitesField;
        
        private protocolPAAE94FZLotApplications[] lotApplicationsListField;
        
        /// <remarks/>
        public System.DateTime auctionStartDate {
            get {
                return this.auctionStartDateField;
            }
            set {
                this.auctionStartDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime auctionEndDate {
            get {
                return this.auctionEndDateField;
            }
            set {
                this.auctionEndDateField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("protocolLotApplications", IsNullable=false)]
        public protocolPAAE94FZLotApplications[] lotApplicationsList {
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
    public partial class protocolPAAE94FZLotApplications {
        
        private protocolLotType lotField;
        
        private lotParameters lotParametersField;
        
        private protocolPAAE94FZApplicationType[] applicationField;
        
        /// <remarks/>
        public protocolLotType lot {
            get {
                return this.lotField;
            }
            set {
                this.lotField = value;
            }
        }
        
        /// <remarks/>
        public lotParameters lotParameters {
            get {
                return this.lotParametersField;
            }
            set {
                this.lotParametersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("application")]
        public protocolPAAE94FZApplicationType[] application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class protocolPAAE94FZApplicationType {
        
        private string applicationNumberField;
        
        private object itemField;
        
        private int applicationRateField;
        
        private bool applicationRateFieldSpecified;
        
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
        public int applicationRate {
            get {
                return this.applicationRateField;
            }
            set {
                this.applicationRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applicationRateSpecified {
            get {
                return this.applicationRateFieldSpecified;
            }
            set {
                this.applicationRateFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolRZ2AEDataType : purchaseProtocolBaseDataType {
        
        private System.DateTime procedureDateField;
        
        private System.DateTime protocolSignDateField;
        
        private protocolRequisitesType protocolRZ1RequisitesField;
        
        private protocolRequisitesType protocolPARequisitesField;
        
        private string commissionNumberField;
        
        private string commissionNameField;
        
        private string commissionResultField;
        
        private protocolRZ2AELotApplications[] lotApplicationsListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime procedureDate {
            get {
                return this.procedureDateField;
            }
            set {
                this.procedureDateField = value;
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
        
        private object[] itemsField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("currency", typeof(currencyType))]
        [System.Xml.Serialization.XmlElementAttribute("initialSum", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("initialSumInfo", typeof(string))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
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
        
        private int applicationRateField;
        
        private bool applicationRateFieldSpecified;
        
        private bool notDishonestField;
        
        private bool notDishonestFieldSpecified;
        
        private bool providerField;
        
        private object item1Field;
        
        private acceptedType acceptedField;
        
        private bool acceptedFieldSpecified;
        
        private rejectionReasonCodeType rejectionReasonCodeField;
        
        private bool rejectionReasonCodeFieldSpecified;
        
        private string rejectionReasonField;
        
        private applicationLotCriteriaType[] criteriaField;
        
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
        public int applicationRate {
            get {
                return this.applicationRateField;
            }
            set {
                this.applicationRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applicationRateSpecified {
            get {
                return this.applicationRateFieldSpecified;
            }
            set {
                this.applicationRateFieldSpecified = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolRZ1AEDataType : purchaseProtocolBaseDataType {
        
        private System.DateTime procedureDateField;
        
        private System.DateTime protocolSignDateField;
        
        private string commissionNumberField;
        
        private string commissionNameField;
        
        private string commissionResultField;
        
        private protocolRZ1AELotApplications[] lotApplicationsListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime procedureDate {
            get {
                return this.procedureDateField;
            }
            set {
                this.procedureDateField = value;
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
        public protocolRZ1AELotApplications[] lotApplicationsList {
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
    public partial class protocolRZ1AELotApplications {
        
        private string guidField;
        
        private int ordinalNumberField;
        
        private string subjectField;
        
        private object[] itemsField;
        
        private protocolRZ1AEApplicationType[] applicationField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("currency", typeof(currencyType))]
        [System.Xml.Serialization.XmlElementAttribute("initialSum", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("initialSumInfo", typeof(string))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("application")]
        public protocolRZ1AEApplicationType[] application {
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
    public partial class protocolRZ1AEApplicationType {
        
        private string applicationNumberField;
        
        private System.DateTime applicationDateField;
        
        private acceptedType acceptedField;
        
        private bool acceptedFieldSpecified;
        
        private rejectionReasonCodeType rejectionReasonCodeField;
        
        private bool rejectionReasonCodeFieldSpecified;
        
        private string rejectionReasonField;
        
        private appliedDocumentType[] appliedDocumentsListField;
        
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
        [System.Xml.Serialization.XmlArrayItemAttribute("appliedDocuments", IsNullable=false)]
        public appliedDocumentType[] appliedDocumentsList {
            get {
                return this.appliedDocumentsListField;
            }
            set {
                this.appliedDocumentsListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolRZAEDataType : purchaseProtocolBaseDataType {
        
        private System.DateTime procedureDateField;
        
        private bool procedureDateFieldSpecified;
        
        private string procedurePlaceField;
        
        private string commissionNumberField;
        
        private string commissionNameField;
        
        private string commissionResultField;
        
        private protocolRZOALotApplications[] lotApplicationsListField;
        
        private System.DateTime protocolSignDateField;
        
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
        public protocolRZOALotApplications[] lotApplicationsList {
            get {
                return this.lotApplicationsListField;
            }
            set {
                this.lotApplicationsListField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class protocolRZOALotApplications {
        
        private string guidField;
        
        private int ordinalNumberField;
        
        private string subjectField;
        
        private object[] itemsField;
        
        private protocolRZOAApplicationType[] applicationField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("currency", typeof(currencyType))]
        [System.Xml.Serialization.XmlElementAttribute("initialSum", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("initialSumInfo", typeof(string))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("application")]
        public protocolRZOAApplicationType[] application {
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
    public partial class protocolRZOAApplicationType {
        
        private string applicationNumberField;
        
        private bool notDishonestField;
        
        private bool notDishonestFieldSpecified;
        
        private bool providerField;
        
        private object itemField;
        
        private System.DateTime applicationDateField;
        
        private string commodityAmountField;
        
        private string contractExecutionTermField;
        
        private string conditionProposalsField;
        
        private acceptedType acceptedField;
        
        private bool acceptedFieldSpecified;
        
        private rejectionReasonCodeType rejectionReasonCodeField;
        
        private bool rejectionReasonCodeFieldSpecified;
        
        private string rejectionReasonField;
        
        private appliedDocumentType[] appliedDocumentsListField;
        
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
        public System.DateTime applicationDate {
            get {
                return this.applicationDateField;
            }
            set {
                this.applicationDateField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("appliedDocuments", IsNullable=false)]
        public appliedDocumentType[] appliedDocumentsList {
            get {
                return this.appliedDocumentsListField;
            }
            set {
                this.appliedDocumentsListField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolRZAESMBODataType : purchaseProtocolBaseDataType {
        
        private System.DateTime procedureDateField;
        
        private bool procedureDateFieldSpecified;
        
        private string procedurePlaceField;
        
        private string commissionNumberField;
        
        private string commissionNameField;
        
        private string commissionResultField;
        
        private protocolRZOALotApplications[] lotApplicationsListField;
        
        private System.DateTime protocolSignDateField;
        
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
        public protocolRZOALotApplications[] lotApplicationsList {
            get {
                return this.lotApplicationsListField;
            }
            set {
                this.lotApplicationsListField = value;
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
    }
}
