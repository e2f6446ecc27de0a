namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_checkResultComplaintTypeCheckSubjects {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("subjectComplaint", typeof(zfcs_checkResultComplaintTypeCheckSubjectsSubjectComplaint))]
        [System.Xml.Serialization.XmlElementAttribute("subjectComplaintGroup", typeof(zfcs_checkResultComplaintTypeCheckSubjectsSubjectComplaintGroup))]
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
