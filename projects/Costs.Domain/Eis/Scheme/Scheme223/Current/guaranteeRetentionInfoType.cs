namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public partial class guaranteeRetentionInfoType {
        
        private System.DateTime dateField;
        
        private decimal sumField;
        
        private currencyType currencyField;
        
        private string improperFulfillmentInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        public decimal sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
        
        public currencyType currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public string improperFulfillmentInfo {
            get {
                return this.improperFulfillmentInfoField;
            }
            set {
                this.improperFulfillmentInfoField = value;
            }
        }
    }
}
