namespace Costs.Eis.Scheme.Fz44 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_eventResultPlannedCheckType {
        
        private string checkNumberField;
        
        private string regNumberField;
        
        private zfcs_checkSubjectPlanType checkSubjectField;
        
        private zfcs_eventResultPlannedCheckTypeOrders[] ordersField;
        
        private string objectOtherInfoField;
        
        private string infoField;
        
        private zfcs_checkResultActType actField;
        
        private zfcs_eventResultPrescriptionType[] actPrescriptionField;
        
        private zfcs_checkResultDecisionType decisionField;
        
        private zfcs_eventResultPrescriptionType[] decisionPrescriptionField;
        
        private zfcs_checkResultcheckResultType checkResultField;
        
        public string checkNumber {
            get {
                return this.checkNumberField;
            }
            set {
                this.checkNumberField = value;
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
        
        public zfcs_checkSubjectPlanType checkSubject {
            get {
                return this.checkSubjectField;
            }
            set {
                this.checkSubjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("orders")]
        public zfcs_eventResultPlannedCheckTypeOrders[] orders {
            get {
                return this.ordersField;
            }
            set {
                this.ordersField = value;
            }
        }
        
        public string objectOtherInfo {
            get {
                return this.objectOtherInfoField;
            }
            set {
                this.objectOtherInfoField = value;
            }
        }
        
        public string info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        public zfcs_checkResultActType act {
            get {
                return this.actField;
            }
            set {
                this.actField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("actPrescription")]
        public zfcs_eventResultPrescriptionType[] actPrescription {
            get {
                return this.actPrescriptionField;
            }
            set {
                this.actPrescriptionField = value;
            }
        }
        
        public zfcs_checkResultDecisionType decision {
            get {
                return this.decisionField;
            }
            set {
                this.decisionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("decisionPrescription")]
        public zfcs_eventResultPrescriptionType[] decisionPrescription {
            get {
                return this.decisionPrescriptionField;
            }
            set {
                this.decisionPrescriptionField = value;
            }
        }

        public zfcs_checkResultcheckResultType checkResult {
            get {
                return this.checkResultField;
            }
            set {
                this.checkResultField = value;
            }
        }
    }
}
