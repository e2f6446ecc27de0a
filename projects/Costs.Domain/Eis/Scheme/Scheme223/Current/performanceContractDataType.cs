namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;
    using Eis.Scheme.SchemeInterfaces223;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public partial class performanceContractDataType : contractCompletingDataType, IcontractCompletingDataType {
        
        private completingPositionsType positionsField;
        
        private stageContractPerformanceInfo stageContractPerformanceInfoField;
        
        private System.DateTime completionStageEndDateField;
        private bool completionStageEndDateFieldSpecified;

        private supplierObligationTerminationType supplierObligationTerminationField;
        
        private guaranteeRequestedSumInfoItemType[] guaranteeRequestedSumInfoField;
        
        private guaranteeRetentionInfoType guaranteeRetentionInfoField;


        public string contractCompletingStatusType_status {
            get {
                return this.status.ToString();
            }
        }

        IcontractCompletingDataTypeContractInfo IcontractCompletingDataType.contractInfo {
            get {
                return this.contractInfo;
            }
        }

        IcustomerInfoType IcontractCompletingDataType.customer {
            get {
                return this.customer;
            }
        }

        /// <remarks/>
        public completingPositionsType positions {
            get {
                return this.positionsField;
            }
            set {
                this.positionsField = value;
            }
        }

        /// <remarks/>
        public stageContractPerformanceInfo stageContractPerformanceInfo {
            get {
                return this.stageContractPerformanceInfoField;
            }
            set {
                this.stageContractPerformanceInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime completionStageEndDate {
            get {
                return this.completionStageEndDateField;
            }
            set {
                this.completionStageEndDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool completionStageEndDateSpecified {
            get {
                return this.completionStageEndDateFieldSpecified;
            }
            set {
                this.completionStageEndDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public supplierObligationTerminationType supplierObligationTermination {
            get {
                return this.supplierObligationTerminationField;
            }
            set {
                this.supplierObligationTerminationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("guaranteeRequestedSumInfo")]
        public guaranteeRequestedSumInfoItemType[] guaranteeRequestedSumInfo {
            get {
                return this.guaranteeRequestedSumInfoField;
            }
            set {
                this.guaranteeRequestedSumInfoField = value;
            }
        }

        /// <remarks/>
        public guaranteeRetentionInfoType guaranteeRetentionInfo {
            get {
                return this.guaranteeRetentionInfoField;
            }
            set {
                this.guaranteeRetentionInfoField = value;
            }
        }
    }
}
