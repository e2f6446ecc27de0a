using System.Xml.Serialization;
#pragma warning disable 1591

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1", IsNullable=false)]
    public partial class contract : packetType, Costs.Eis.Scheme.SchemeInterfaces223.Icontract {
        
        private contractBody bodyField;
        
        /// <remarks/>
        public contractBody body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
        Costs.Eis.Scheme.SchemeInterfaces223.IcontractBody Costs.Eis.Scheme.SchemeInterfaces223.Icontract.body { get { return this.body; } }
    }
}
#pragma warning restore 1591
