namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="paymentInfoType", Namespace="http://zakupki.gov.ru/223fz/typalOrderClauseList/1")]
    public partial class paymentInfoType2 {
        
        private long paymentIdField;
        
        private bool paymentIdFieldSpecified;
        
        private string paymentPeriodField;
        
        private bool workDaysField;
        
        private bool workDaysFieldSpecified;
        
        private string determiningProcedureField;
        
        private gwsInfoType1[] gwsInfoField;
        
        /// <remarks/>
        public long paymentId {
            get {
                return this.paymentIdField;
            }
            set {
                this.paymentIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paymentIdSpecified {
            get {
                return this.paymentIdFieldSpecified;
            }
            set {
                this.paymentIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string paymentPeriod {
            get {
                return this.paymentPeriodField;
            }
            set {
                this.paymentPeriodField = value;
            }
        }
        
        /// <remarks/>
        public bool workDays {
            get {
                return this.workDaysField;
            }
            set {
                this.workDaysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool workDaysSpecified {
            get {
                return this.workDaysFieldSpecified;
            }
            set {
                this.workDaysFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string determiningProcedure {
            get {
                return this.determiningProcedureField;
            }
            set {
                this.determiningProcedureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gwsInfo")]
        public gwsInfoType1[] gwsInfo {
            get {
                return this.gwsInfoField;
            }
            set {
                this.gwsInfoField = value;
            }
        }
    }
}
