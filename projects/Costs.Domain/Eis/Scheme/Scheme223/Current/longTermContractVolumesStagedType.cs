namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public partial class longTermContractVolumesStagedType {
        
        private longTermContractVolumeStagedDetailType[] detailsField;
        
        private decimal volumeField;

        private bool volumeFieldSpecified;
        
        private decimal volumeRubField;

        private bool volumeRubFieldSpecified;
        
        private decimal volumePricePrepaidStageField;

        private bool volumePricePrepaidStageFieldSpecified;
        
        private decimal volumePricePrepaidStageRubField;

        private bool volumePricePrepaidStageRubFieldSpecified;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("longTermContractVolumeDetail", IsNullable=false)]
        public longTermContractVolumeStagedDetailType[] details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
            }
        }
        
        public decimal volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumeSpecified {
            get {
                return this.volumeFieldSpecified;
            }
            set {
                this.volumeFieldSpecified = value;
            }
        }
        
        public decimal volumeRub {
            get {
                return this.volumeRubField;
            }
            set {
                this.volumeRubField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumeRubSpecified {
            get {
                return this.volumeRubFieldSpecified;
            }
            set {
                this.volumeRubFieldSpecified = value;
            }
        }
        
        public decimal volumePricePrepaidStage {
            get {
                return this.volumePricePrepaidStageField;
            }
            set {
                this.volumePricePrepaidStageField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumePricePrepaidStageSpecified {
            get {
                return this.volumePricePrepaidStageFieldSpecified;
            }
            set {
                this.volumePricePrepaidStageFieldSpecified = value;
            }
        }
        
        public decimal volumePricePrepaidStageRub {
            get {
                return this.volumePricePrepaidStageRubField;
            }
            set {
                this.volumePricePrepaidStageRubField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumePricePrepaidStageRubSpecified {
            get {
                return this.volumePricePrepaidStageRubFieldSpecified;
            }
            set {
                this.volumePricePrepaidStageRubFieldSpecified = value;
            }
        }
    }
}
