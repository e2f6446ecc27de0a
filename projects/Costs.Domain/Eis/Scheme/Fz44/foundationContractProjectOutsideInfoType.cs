namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public class foundationContractProjectOutsideInfoType {
        
        private string purchaseNumberField;
        
        private EMRef emField;
        
        private placingWayRef placingWayField;
        
        private string purchaseCodeField;
        
        private tenderPlanCommonInfoType tenderPlan2020InfoField;
        
        private reasonRef reasonField;
        
        private protocolInfoType protocolInfoField;
        
        private checkResultType checkResultInfoField;
        
        private bool contractIsNotPlaceByActField;
        
        private bool contractIsNotPlaceByActFieldSpecified;
        
        public foundationContractProjectOutsideInfoType() {
            this.contractIsNotPlaceByActField = true;
        }
        
        public string purchaseNumber {
            get {
                return this.purchaseNumberField;
            }
            set {
                this.purchaseNumberField = value;
            }
        }
        
        public EMRef EM {
            get {
                return this.emField;
            }
            set {
                this.emField = value;
            }
        }
        
        public placingWayRef placingWay {
            get {
                return this.placingWayField;
            }
            set {
                this.placingWayField = value;
            }
        }
        
        public string purchaseCode {
            get {
                return this.purchaseCodeField;
            }
            set {
                this.purchaseCodeField = value;
            }
        }
        
        public tenderPlanCommonInfoType tenderPlan2020Info {
            get {
                return this.tenderPlan2020InfoField;
            }
            set {
                this.tenderPlan2020InfoField = value;
            }
        }
        
        public reasonRef reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        public protocolInfoType protocolInfo {
            get {
                return this.protocolInfoField;
            }
            set {
                this.protocolInfoField = value;
            }
        }
        
        public checkResultType checkResultInfo {
            get {
                return this.checkResultInfoField;
            }
            set {
                this.checkResultInfoField = value;
            }
        }
        
        public bool contractIsNotPlaceByAct {
            get {
                return this.contractIsNotPlaceByActField;
            }
            set {
                this.contractIsNotPlaceByActField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractIsNotPlaceByActSpecified {
            get {
                return this.contractIsNotPlaceByActFieldSpecified;
            }
            set {
                this.contractIsNotPlaceByActFieldSpecified = value;
            }
        }
    }
}
