using System;
using System.Xml.Serialization;

// 
// Этот исходный код был автоматически создан с помощью xsd, Version=4.0.30319.33440.
// 

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseProtocolQSZPESMBODataType : purchaseProtocolBaseDataType {
        
        private System.DateTime procedureDateField;
        
        private bool procedureDateFieldSpecified;
        
        private string procedurePlaceField;
        
        private string commissionNumberField;
        
        private string commissionNameField;
        
        private string commissionResultField;
        
        private string protocolVKRegistrationNumberField;
        
        private long protocolVKVersionField;
        
        private protocolRZOKLotApplications[] lotApplicationsListField;
        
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
        public string protocolVKRegistrationNumber {
            get {
                return this.protocolVKRegistrationNumberField;
            }
            set {
                this.protocolVKRegistrationNumberField = value;
            }
        }
        
        /// <remarks/>
        public long protocolVKVersion {
            get {
                return this.protocolVKVersionField;
            }
            set {
                this.protocolVKVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("protocolLotApplications", IsNullable=false)]
        public protocolRZOKLotApplications[] lotApplicationsList {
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
    public class protocolRZOKLotApplications {
        
        private string guidField;
        
        private int ordinalNumberField;
        
        private string subjectField;
        
        private protocolRZOKApplicationType[] applicationField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("application")]
        public protocolRZOKApplicationType[] application {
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
    public class protocolRZOKApplicationType {
        
        private string applicationNumberField;
        
        private bool notDishonestField;
        
        private bool notDishonestFieldSpecified;
        
        private bool providerField;
        
        private object itemField;
        
        private acceptedType acceptedField;
        
        private bool acceptedFieldSpecified;
        
        private rejectionReasonCodeType rejectionReasonCodeField;
        
        private bool rejectionReasonCodeFieldSpecified;
        
        private string rejectionReasonField;
        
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
    }
}
