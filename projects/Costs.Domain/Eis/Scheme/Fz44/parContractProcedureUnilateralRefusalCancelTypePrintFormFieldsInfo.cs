namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/URTypes/1")]
    public partial class parContractProcedureUnilateralRefusalCancelTypePrintFormFieldsInfo {
        
        private string recipientNameField;
        
        private string noticeNumField;
        
        public string recipientName {
            get {
                return this.recipientNameField;
            }
            set {
                this.recipientNameField = value;
            }
        }
        
        public string noticeNum {
            get {
                return this.noticeNumField;
            }
            set {
                this.noticeNumField = value;
            }
        }
    }
}
