namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public partial class innovationPlanDataItemRowType : basePlanDataItemRowType {
        
        private object itemField;
        
        private object item1Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("okdp", typeof(okdpProductType))]
        [System.Xml.Serialization.XmlElementAttribute("okpd2", typeof(okpd2ProductType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("okved", typeof(okvedProductType))]
        [System.Xml.Serialization.XmlElementAttribute("okved2", typeof(okved2ProductType))]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
    }
}
