namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
    public class tenderPlanCommonInfoType {
        
        private string plan2020NumberField;
        
        private tenderPlanPositionType itemField;
        
        private ItemChoiceType90 itemElementNameField;
        
        public string plan2020Number {
            get {
                return this.plan2020NumberField;
            }
            set {
                this.plan2020NumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("purchasePosition", typeof(tenderPlanPositionType))]
        [System.Xml.Serialization.XmlElementAttribute("specialPurchasePosition", typeof(tenderPlanPositionType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public tenderPlanPositionType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType90 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
}
