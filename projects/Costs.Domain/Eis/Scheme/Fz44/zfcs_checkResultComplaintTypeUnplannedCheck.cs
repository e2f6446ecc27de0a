namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_checkResultComplaintTypeUnplannedCheck {
        
        private string regNumberField;
        
        private string infoField;
        
        private zfcs_periodType periodField;
        
        public string regNumber {
            get {
                return this.regNumberField;
            }
            set {
                this.regNumberField = value;
            }
        }
        
        public string info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        public zfcs_periodType period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
    }
}
