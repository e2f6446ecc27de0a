using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
namespace Costs.Eis.Scheme.Fz44 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingTextFormTradeNameInfoTradeInfo {
        
        private string tradeNameField;
        
        public string tradeName {
            get {
                return this.tradeNameField;
            }
            set {
                this.tradeNameField = value;
            }
        }
    }
}
