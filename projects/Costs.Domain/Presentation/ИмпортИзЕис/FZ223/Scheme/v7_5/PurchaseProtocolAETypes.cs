namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseProtocolPAAEDataType : purchaseProtocolBaseDataType {
        
        private System.DateTime procedureDateField;

        private string protocolRZRegistrationNumberField;

        private long protocolRZVersionField;
        
        private protocolPAOALotApplications[] lotApplicationsListField;

        public System.DateTime procedureDate {
            get {
                return this.procedureDateField;
            }
            set {
                this.procedureDateField = value;
            }
        }

        public string protocolRZRegistrationNumber {
            get {
                return this.protocolRZRegistrationNumberField;
            }
            set {
                this.protocolRZRegistrationNumberField = value;
            }
        }

        public long protocolRZVersion {
            get {
                return this.protocolRZVersionField;
            }
            set {
                this.protocolRZVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("protocolLotApplications", IsNullable=false)]
        public protocolPAOALotApplications[] lotApplicationsList {
            get {
                return this.lotApplicationsListField;
            }
            set {
                this.lotApplicationsListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class protocolPAOALotApplications {
        
        private protocolLotType lotField;
        
        private lotParameters lotParametersField;
        
        private protocolPAOAApplicationType[] applicationField;

        public protocolLotType lot {
            get {
                return this.lotField;
            }
            set {
                this.lotField = value;
            }
        }

        public lotParameters lotParameters {
            get {
                return this.lotParametersField;
            }
            set {
                this.lotParametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("application")]
        public protocolPAOAApplicationType[] application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class protocolLotType {
        
        private string guidField;
        
        private int ordinalNumberField;
        
        private string subjectField;
        
        private object[] itemsField;

        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }

        public int ordinalNumber {
            get {
                return this.ordinalNumberField;
            }
            set {
                this.ordinalNumberField = value;
            }
        }
        
        public string subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class lotParameters {
        
        private bool nonPriceField;

        private bool nonPriceFieldSpecified;

        private object itemField;

        public bool nonPrice {
            get {
                return this.nonPriceField;
            }
            set {
                this.nonPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nonPriceSpecified {
            get {
                return this.nonPriceFieldSpecified;
            }
            set {
                this.nonPriceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("currency", typeof(currencyType))]
        [System.Xml.Serialization.XmlElementAttribute("offerInfo", typeof(string))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class protocolPAOAApplicationType {
        
        private string applicationNumberField;
        
        private bool notDishonestField;

        private bool notDishonestFieldSpecified;

        private bool providerField;
        
        private object itemField;

        private object item1Field;

        private object item2Field;

        private int applicationRateField;

        private bool applicationRateFieldSpecified;

        private winnerIndication applicationPlaceField;

        private bool applicationPlaceFieldSpecified;

        public string applicationNumber {
            get {
                return this.applicationNumberField;
            }
            set {
                this.applicationNumberField = value;
            }
        }

        public bool notDishonest {
            get {
                return this.notDishonestField;
            }
            set {
                this.notDishonestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notDishonestSpecified {
            get {
                return this.notDishonestFieldSpecified;
            }
            set {
                this.notDishonestFieldSpecified = value;
            }
        }
        
        public bool provider {
            get {
                return this.providerField;
            }
            set {
                this.providerField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("lastPrice", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("lastPriceInfo", typeof(string))]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lastButOnePrice", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("lastButOnePriceInfo", typeof(string))]
        public object Item2 {
            get {
                return this.item2Field;
            }
            set {
                this.item2Field = value;
            }
        }

        public int applicationRate {
            get {
                return this.applicationRateField;
            }
            set {
                this.applicationRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applicationRateSpecified {
            get {
                return this.applicationRateFieldSpecified;
            }
            set {
                this.applicationRateFieldSpecified = value;
            }
        }

        public winnerIndication applicationPlace {
            get {
                return this.applicationPlaceField;
            }
            set {
                this.applicationPlaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applicationPlaceSpecified {
            get {
                return this.applicationPlaceFieldSpecified;
            }
            set {
                this.applicationPlaceFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseProtocolPAOADataType : purchaseProtocolBaseDataType {
        
        private System.DateTime procedureDateField;

        private string procedurePlaceField;

        private string commissionNumberField;
        
        private string commissionNameField;
        
        private string commissionResultField;

        private string protocolRZRegistrationNumberField;

        private long protocolRZVersionField;
        
        private protocolPAOALotApplications[] lotApplicationsListField;

        private System.DateTime protocolSignDateField;

        public System.DateTime procedureDate {
            get {
                return this.procedureDateField;
            }
            set {
                this.procedureDateField = value;
            }
        }

        public string procedurePlace {
            get {
                return this.procedurePlaceField;
            }
            set {
                this.procedurePlaceField = value;
            }
        }

        public string commissionNumber {
            get {
                return this.commissionNumberField;
            }
            set {
                this.commissionNumberField = value;
            }
        }
        
        public string commissionName {
            get {
                return this.commissionNameField;
            }
            set {
                this.commissionNameField = value;
            }
        }
        
        public string commissionResult {
            get {
                return this.commissionResultField;
            }
            set {
                this.commissionResultField = value;
            }
        }
        
        public string protocolRZRegistrationNumber {
            get {
                return this.protocolRZRegistrationNumberField;
            }
            set {
                this.protocolRZRegistrationNumberField = value;
            }
        }

        public long protocolRZVersion {
            get {
                return this.protocolRZVersionField;
            }
            set {
                this.protocolRZVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("protocolLotApplications", IsNullable=false)]
        public protocolPAOALotApplications[] lotApplicationsList {
            get {
                return this.lotApplicationsListField;
            }
            set {
                this.lotApplicationsListField = value;
            }
        }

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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseProtocolPAEPDataType : purchaseProtocolBaseDataType {
        
        private System.DateTime protocolSignDateField;
        
        private protocolPAEPLotApplications[] lotApplicationsListField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime protocolSignDate {
            get {
                return this.protocolSignDateField;
            }
            set {
                this.protocolSignDateField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class protocolPAEPApplicationType {
        
        private string applicationNumberField;
        
        private object[] itemsField;
        
        private string commodityAmountField;
        
        private string contractExecutionTermField;
        
        private bool notDishonestField;

        private bool notDishonestFieldSpecified;

        private bool providerField;
        
        private object itemField;

        public string applicationNumber {
            get {
                return this.applicationNumberField;
            }
            set {
                this.applicationNumberField = value;
            }
        }
        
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
        
        public string commodityAmount {
            get {
                return this.commodityAmountField;
            }
            set {
                this.commodityAmountField = value;
            }
        }
        
        public string contractExecutionTerm {
            get {
                return this.contractExecutionTermField;
            }
            set {
                this.contractExecutionTermField = value;
            }
        }

        public bool notDishonest {
            get {
                return this.notDishonestField;
            }
            set {
                this.notDishonestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notDishonestSpecified {
            get {
                return this.notDishonestFieldSpecified;
            }
            set {
                this.notDishonestFieldSpecified = value;
            }
        }
        
        public bool provider {
            get {
                return this.providerField;
            }
            set {
                this.providerField = value;
            }
        }
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseProtocolPAAE94FZDataType : purchaseProtocolBaseDataType {
        
        private System.DateTime auctionStartDateField;
        
        private System.DateTime auctionEndDateField;
        
        private protocolRequisitesType protocolRZ1RequisitesField;

        private protocolPAAE94FZLotApplications[] lotApplicationsListField;

        public System.DateTime auctionStartDate {
            get {
                return this.auctionStartDateField;
            }
            set {
                this.auctionStartDateField = value;
            }
        }
        
        public System.DateTime auctionEndDate {
            get {
                return this.auctionEndDateField;
            }
            set {
                this.auctionEndDateField = value;
            }
        }
        
        public protocolRequisitesType protocolRZ1Requisites {
            get {
                return this.protocolRZ1RequisitesField;
            }
            set {
                this.protocolRZ1RequisitesField = value;
            }
        }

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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class protocolPAAE94FZLotApplications {
        
        private protocolLotType lotField;
        
        private lotParameters lotParametersField;

        private protocolPAAE94FZApplicationType[] applicationField;

        public protocolLotType lot {
            get {
                return this.lotField;
            }
            set {
                this.lotField = value;
            }
        }

        public lotParameters lotParameters {
            get {
                return this.lotParametersField;
            }
            set {
                this.lotParametersField = value;
            }
        }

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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class protocolPAAE94FZApplicationType {
        
        private string applicationNumberField;

        private object itemField;

        private int applicationRateField;

        private bool applicationRateFieldSpecified;

        public string applicationNumber {
            get {
                return this.applicationNumberField;
            }
            set {
                this.applicationNumberField = value;
            }
        }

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

        public int applicationRate {
            get {
                return this.applicationRateField;
            }
            set {
                this.applicationRateField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseProtocolRZ2AEDataType : purchaseProtocolBaseDataType {
        
        private System.DateTime procedureDateField;
        
        private System.DateTime protocolSignDateField;
        
        private protocolRequisitesType protocolRZ1RequisitesField;
        
        private protocolRequisitesType protocolPARequisitesField;
        
        private string commissionNumberField;
        
        private string commissionNameField;
        
        private string commissionResultField;
        
        private protocolRZ2AELotApplications[] lotApplicationsListField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime procedureDate {
            get {
                return this.procedureDateField;
            }
            set {
                this.procedureDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime protocolSignDate {
            get {
                return this.protocolSignDateField;
            }
            set {
                this.protocolSignDateField = value;
            }
        }
        
        public protocolRequisitesType protocolRZ1Requisites {
            get {
                return this.protocolRZ1RequisitesField;
            }
            set {
                this.protocolRZ1RequisitesField = value;
            }
        }
        
        public protocolRequisitesType protocolPARequisites {
            get {
                return this.protocolPARequisitesField;
            }
            set {
                this.protocolPARequisitesField = value;
            }
        }
        
        public string commissionNumber {
            get {
                return this.commissionNumberField;
            }
            set {
                this.commissionNumberField = value;
            }
        }
        
        public string commissionName {
            get {
                return this.commissionNameField;
            }
            set {
                this.commissionNameField = value;
            }
        }
        
        public string commissionResult {
            get {
                return this.commissionResultField;
            }
            set {
                this.commissionResultField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class protocolRZ2AEApplicationType {
        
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

        private string rejectionReasonField;

        public string applicationNumber {
            get {
                return this.applicationNumberField;
            }
            set {
                this.applicationNumberField = value;
            }
        }

        public System.DateTime applicationDate {
            get {
                return this.applicationDateField;
            }
            set {
                this.applicationDateField = value;
            }
        }
        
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
        
        public int applicationRate {
            get {
                return this.applicationRateField;
            }
            set {
                this.applicationRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applicationRateSpecified {
            get {
                return this.applicationRateFieldSpecified;
            }
            set {
                this.applicationRateFieldSpecified = value;
            }
        }
        
        public bool notDishonest {
            get {
                return this.notDishonestField;
            }
            set {
                this.notDishonestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notDishonestSpecified {
            get {
                return this.notDishonestFieldSpecified;
            }
            set {
                this.notDishonestFieldSpecified = value;
            }
        }
        
        public bool provider {
            get {
                return this.providerField;
            }
            set {
                this.providerField = value;
            }
        }
        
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
        
        public acceptedType accepted {
            get {
                return this.acceptedField;
            }
            set {
                this.acceptedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acceptedSpecified {
            get {
                return this.acceptedFieldSpecified;
            }
            set {
                this.acceptedFieldSpecified = value;
            }
        }

        public string rejectionReason {
            get {
                return this.rejectionReasonField;
            }
            set {
                this.rejectionReasonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseProtocolRZ1AEDataType : purchaseProtocolBaseDataType {
        
        private System.DateTime procedureDateField;
        
        private System.DateTime protocolSignDateField;
        
        private string commissionNumberField;
        
        private string commissionNameField;
        
        private string commissionResultField;
        
        private protocolRZ1AELotApplications[] lotApplicationsListField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime procedureDate {
            get {
                return this.procedureDateField;
            }
            set {
                this.procedureDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime protocolSignDate {
            get {
                return this.protocolSignDateField;
            }
            set {
                this.protocolSignDateField = value;
            }
        }
        
        public string commissionNumber {
            get {
                return this.commissionNumberField;
            }
            set {
                this.commissionNumberField = value;
            }
        }
        
        public string commissionName {
            get {
                return this.commissionNameField;
            }
            set {
                this.commissionNameField = value;
            }
        }
        
        public string commissionResult {
            get {
                return this.commissionResultField;
            }
            set {
                this.commissionResultField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class protocolRZ1AEApplicationType {
        
        private string applicationNumberField;
        
        private System.DateTime applicationDateField;
        
        private acceptedType acceptedField;

        private bool acceptedFieldSpecified;

        private string rejectionReasonField;

        public string applicationNumber {
            get {
                return this.applicationNumberField;
            }
            set {
                this.applicationNumberField = value;
            }
        }

        public System.DateTime applicationDate {
            get {
                return this.applicationDateField;
            }
            set {
                this.applicationDateField = value;
            }
        }
        
        public acceptedType accepted {
            get {
                return this.acceptedField;
            }
            set {
                this.acceptedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acceptedSpecified {
            get {
                return this.acceptedFieldSpecified;
            }
            set {
                this.acceptedFieldSpecified = value;
            }
        }

        public string rejectionReason {
            get {
                return this.rejectionReasonField;
            }
            set {
                this.rejectionReasonField = value;
            }
        }
    }
}
