namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public partial class stageContractPerformanceType {
        
        private string stageContractPerformanceGUIDField;
        
        private long stageContractPerformanceIDField;

        private bool stageContractPerformanceIDFieldSpecified;
        
        private int stageContractPerformanceNumField;

        private bool stageContractPerformanceNumFieldSpecified;
        
        private System.DateTime startStageExecutionDateField;
        
        private System.DateTime endStageExecutionDateField;
        
        private decimal priceStageField;
        
        private decimal priceStageRubField;

        private bool priceStageRubFieldSpecified;
        
        private prepaidType prepaidField;
        
        private bool paymentScheduleField;

        private bool paymentScheduleFieldSpecified;
        
        private longTermContractVolumesStagedType longTermContractVolumesField;
        
        public string stageContractPerformanceGUID {
            get {
                return this.stageContractPerformanceGUIDField;
            }
            set {
                this.stageContractPerformanceGUIDField = value;
            }
        }
        
        public long stageContractPerformanceID {
            get {
                return this.stageContractPerformanceIDField;
            }
            set {
                this.stageContractPerformanceIDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stageContractPerformanceIDSpecified {
            get {
                return this.stageContractPerformanceIDFieldSpecified;
            }
            set {
                this.stageContractPerformanceIDFieldSpecified = value;
            }
        }
        
        public int stageContractPerformanceNum {
            get {
                return this.stageContractPerformanceNumField;
            }
            set {
                this.stageContractPerformanceNumField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stageContractPerformanceNumSpecified {
            get {
                return this.stageContractPerformanceNumFieldSpecified;
            }
            set {
                this.stageContractPerformanceNumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime startStageExecutionDate {
            get {
                return this.startStageExecutionDateField;
            }
            set {
                this.startStageExecutionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime endStageExecutionDate {
            get {
                return this.endStageExecutionDateField;
            }
            set {
                this.endStageExecutionDateField = value;
            }
        }
        
        public decimal priceStage {
            get {
                return this.priceStageField;
            }
            set {
                this.priceStageField = value;
            }
        }
        
        public decimal priceStageRub {
            get {
                return this.priceStageRubField;
            }
            set {
                this.priceStageRubField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceStageRubSpecified {
            get {
                return this.priceStageRubFieldSpecified;
            }
            set {
                this.priceStageRubFieldSpecified = value;
            }
        }
        
        public prepaidType prepaid {
            get {
                return this.prepaidField;
            }
            set {
                this.prepaidField = value;
            }
        }
        
        public bool paymentSchedule {
            get {
                return this.paymentScheduleField;
            }
            set {
                this.paymentScheduleField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paymentScheduleSpecified {
            get {
                return this.paymentScheduleFieldSpecified;
            }
            set {
                this.paymentScheduleFieldSpecified = value;
            }
        }
        
        public longTermContractVolumesStagedType longTermContractVolumes {
            get {
                return this.longTermContractVolumesField;
            }
            set {
                this.longTermContractVolumesField = value;
            }
        }
    }
}
