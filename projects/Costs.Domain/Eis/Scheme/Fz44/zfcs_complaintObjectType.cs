namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_complaintObjectType {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("order", typeof(zfcs_complaintOrderType))]
        [System.Xml.Serialization.XmlElementAttribute("purchase", typeof(zfcs_complaintPurchaseType))]
        [System.Xml.Serialization.XmlElementAttribute("sketchPlan", typeof(zfcs_complaintObjectTypeSketchPlan))]
        [System.Xml.Serialization.XmlElementAttribute("tenderPlan", typeof(zfcs_complaintObjectTypeTenderPlan))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
