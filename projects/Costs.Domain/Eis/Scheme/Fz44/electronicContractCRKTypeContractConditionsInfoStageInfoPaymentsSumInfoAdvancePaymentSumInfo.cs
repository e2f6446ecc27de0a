namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class electronicContractCRKTypeContractConditionsInfoStageInfoPaymentsSumInfoAdvancePaymentSumInfo {
        
        private string sumField;
        
        private double sumInPercentsField;
        
        private bool sumInPercentsFieldSpecified;
        
        public string sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
        
        public double sumInPercents {
            get {
                return this.sumInPercentsField;
            }
            set {
                this.sumInPercentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sumInPercentsSpecified {
            get {
                return this.sumInPercentsFieldSpecified;
            }
            set {
                this.sumInPercentsFieldSpecified = value;
            }
        }
    }
}
