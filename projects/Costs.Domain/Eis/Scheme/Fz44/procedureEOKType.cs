namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class procedureEOKType {
        
        private procedureCollectingType collectingInfoField;
        
        private procedureEOKTypeScoringInfo scoringInfoField;

        public procedureCollectingType collectingInfo {
            get {
                return this.collectingInfoField;
            }
            set {
                this.collectingInfoField = value;
            }
        }
        
        public procedureEOKTypeScoringInfo scoringInfo {
            get {
                return this.scoringInfoField;
            }
            set {
                this.scoringInfoField = value;
            }
        }
    }
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class procedureEOKTypeScoringInfo : procedureScoringType {
        
        private string addInfoField;
        
        public string addInfo {
            get {
                return this.addInfoField;
            }
            set {
                this.addInfoField = value;
            }
        }
    }
}
