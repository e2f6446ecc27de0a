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
    public class drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingReferenceInfoTradeNameInfoManufacturerInfo {
        
        private OKSMRef manufacturerOKSMField;
        
        private string manufacturerNameField;
        
        public OKSMRef manufacturerOKSM {
            get {
                return this.manufacturerOKSMField;
            }
            set {
                this.manufacturerOKSMField = value;
            }
        }
        
        public string manufacturerName {
            get {
                return this.manufacturerNameField;
            }
            set {
                this.manufacturerNameField = value;
            }
        }
    }
}
