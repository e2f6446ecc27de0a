namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public partial class positionFinancialProvisionVolumeDataType {
        
        private string targetCodeField;

        private int typeCodeField;

        private bool typeCodeFieldSpecified;

        private string contractNumField;

        private System.DateTime contractEndStageDateField;

        private bool contractEndStageDateFieldSpecified;

        private decimal itemField;

        private Costs.Eis.Scheme.Scheme223.Current.ItemChoiceType5 itemElementNameField;
        
        /// <remarks/>
        public string targetCode {
            get {
                return this.targetCodeField;
            }
            set {
                this.targetCodeField = value;
            }
        }
        
        /// <remarks/>
        public int typeCode {
            get {
                return this.typeCodeField;
            }
            set {
                this.typeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeCodeSpecified {
            get {
                return this.typeCodeFieldSpecified;
            }
            set {
                this.typeCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string contractNum {
            get {
                return this.contractNumField;
            }
            set {
                this.contractNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime contractEndStageDate {
            get {
                return this.contractEndStageDateField;
            }
            set {
                this.contractEndStageDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractEndStageDateSpecified {
            get {
                return this.contractEndStageDateFieldSpecified;
            }
            set {
                this.contractEndStageDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("financialVolumePositionRub", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("financialVolumePositionRub44", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("financialVolumePositionRub44NP", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public decimal Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Costs.Eis.Scheme.Scheme223.Current.ItemChoiceType5 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
}
