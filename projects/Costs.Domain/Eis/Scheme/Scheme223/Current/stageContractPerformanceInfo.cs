namespace Costs.Eis.Scheme.Scheme223.Current
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class stageContractPerformanceInfo
    {
        private string stageContractPerformanceGUIDField;

        private long stageContractPerformanceIDField;

        private bool stageContractPerformanceIDFieldSpecified;

        private System.DateTime startStageExecutionDateField;

        private bool startStageExecutionDateFieldSpecified;

        private System.DateTime endStageExecutionDateField;

        private bool endStageExecutionDateFieldSpecified;

        private decimal volumeField;

        private bool volumeFieldSpecified;

        private decimal volumeRubField;

        private bool volumeRubFieldSpecified;

        private decimal volumePricePrepaidStageField;

        private bool volumePricePrepaidStageFieldSpecified;

        private decimal volumePricePrepaidStageRubField;

        private bool volumePricePrepaidStageRubFieldSpecified;

        private decimal priceStageField;

        private bool priceStageFieldSpecified;

        private decimal priceStageRubField;

        private bool priceStageRubFieldSpecified;

        private prepaidType prepaidField;

        private bool prepaidFieldSpecified;

        public string stageContractPerformanceGUID
        {
            get
            {
                return this.stageContractPerformanceGUIDField;
            }
            set
            {
                this.stageContractPerformanceGUIDField = value;
            }
        }

        public long stageContractPerformanceID
        {
            get
            {
                return this.stageContractPerformanceIDField;
            }
            set
            {
                this.stageContractPerformanceIDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stageContractPerformanceIDSpecified
        {
            get
            {
                return this.stageContractPerformanceIDFieldSpecified;
            }
            set
            {
                this.stageContractPerformanceIDFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime startStageExecutionDate
        {
            get
            {
                return this.startStageExecutionDateField;
            }
            set
            {
                this.startStageExecutionDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startStageExecutionDateSpecified
        {
            get
            {
                return this.startStageExecutionDateFieldSpecified;
            }
            set
            {
                this.startStageExecutionDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime endStageExecutionDate
        {
            get
            {
                return this.endStageExecutionDateField;
            }
            set
            {
                this.endStageExecutionDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endStageExecutionDateSpecified
        {
            get
            {
                return this.endStageExecutionDateFieldSpecified;
            }
            set
            {
                this.endStageExecutionDateFieldSpecified = value;
            }
        }

        public decimal volume
        {
            get
            {
                return this.volumeField;
            }
            set
            {
                this.volumeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumeSpecified
        {
            get
            {
                return this.volumeFieldSpecified;
            }
            set
            {
                this.volumeFieldSpecified = value;
            }
        }

        public decimal volumeRub
        {
            get
            {
                return this.volumeRubField;
            }
            set
            {
                this.volumeRubField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumeRubSpecified
        {
            get
            {
                return this.volumeRubFieldSpecified;
            }
            set
            {
                this.volumeRubFieldSpecified = value;
            }
        }

        public decimal volumePricePrepaidStage
        {
            get
            {
                return this.volumePricePrepaidStageField;
            }
            set
            {
                this.volumePricePrepaidStageField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumePricePrepaidStageSpecified
        {
            get
            {
                return this.volumePricePrepaidStageFieldSpecified;
            }
            set
            {
                this.volumePricePrepaidStageFieldSpecified = value;
            }
        }

        public decimal volumePricePrepaidStageRub
        {
            get
            {
                return this.volumePricePrepaidStageRubField;
            }
            set
            {
                this.volumePricePrepaidStageRubField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumePricePrepaidStageRubSpecified
        {
            get
            {
                return this.volumePricePrepaidStageRubFieldSpecified;
            }
            set
            {
                this.volumePricePrepaidStageRubFieldSpecified = value;
            }
        }

        public decimal priceStage
        {
            get
            {
                return this.priceStageField;
            }
            set
            {
                this.priceStageField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceStageSpecified
        {
            get
            {
                return this.priceStageFieldSpecified;
            }
            set
            {
                this.priceStageFieldSpecified = value;
            }
        }

        public decimal priceStageRub
        {
            get
            {
                return this.priceStageRubField;
            }
            set
            {
                this.priceStageRubField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceStageRubSpecified
        {
            get
            {
                return this.priceStageRubFieldSpecified;
            }
            set
            {
                this.priceStageRubFieldSpecified = value;
            }
        }

        public prepaidType prepaid
        {
            get
            {
                return this.prepaidField;
            }
            set
            {
                this.prepaidField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prepaidSpecified
        {
            get
            {
                return this.prepaidFieldSpecified;
            }
            set
            {
                this.prepaidFieldSpecified = value;
            }
        }
    }
}
