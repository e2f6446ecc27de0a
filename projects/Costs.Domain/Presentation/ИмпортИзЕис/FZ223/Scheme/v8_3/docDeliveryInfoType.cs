namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class docDeliveryInfoType {
        
        private System.DateTime deliveryStartDateTimeField;
        
        private System.DateTime deliveryEndDateTimeField;
        
        private string placeField;
        
        private string procedureField;
        
        private docDeliveryPaymentType paymentField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime deliveryStartDateTime {
            get {
                return this.deliveryStartDateTimeField;
            }
            set {
                this.deliveryStartDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime deliveryEndDateTime {
            get {
                return this.deliveryEndDateTimeField;
            }
            set {
                this.deliveryEndDateTimeField = value;
            }
        }
        
        public string place {
            get {
                return this.placeField;
            }
            set {
                this.placeField = value;
            }
        }
        
        public string procedure {
            get {
                return this.procedureField;
            }
            set {
                this.procedureField = value;
            }
        }
        
        public docDeliveryPaymentType payment {
            get {
                return this.paymentField;
            }
            set {
                this.paymentField = value;
            }
        }
    }
}
