namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public class notificationChangeReasonType {
        
        private object itemField;
        
        [XmlElement("authorityPrescriptionInfo", typeof(authorityPrescriptionType1))]
        [XmlElement("courtDecisionInfo", typeof(courtDecisionType1))]
        [XmlElement("discussionResultInfo", typeof(docPropertyType))]
        [XmlElement("responsibleDecisionInfo", typeof(notificationChangeReasonTypeResponsibleDecisionInfo))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class notificationChangeReasonTypeResponsibleDecisionInfo {
        
        private System.DateTime decisionDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime decisionDate {
            get {
                return this.decisionDateField;
            }
            set {
                this.decisionDateField = value;
            }
        }
    }
}
