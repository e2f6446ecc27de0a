namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class templateStructureTabType {
        
        private long tabOrdinalField;
        
        private string tabNameField;
        
        private string fixedNameField;
        
        private templateStructureTabTypeSection[] sectionField;
        
        /// <remarks/>
        public long tabOrdinal {
            get {
                return this.tabOrdinalField;
            }
            set {
                this.tabOrdinalField = value;
            }
        }
        
        /// <remarks/>
        public string tabName {
            get {
                return this.tabNameField;
            }
            set {
                this.tabNameField = value;
            }
        }
        
        /// <remarks/>
        public string fixedName {
            get {
                return this.fixedNameField;
            }
            set {
                this.fixedNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("section")]
        public templateStructureTabTypeSection[] section {
            get {
                return this.sectionField;
            }
            set {
                this.sectionField = value;
            }
        }
    }
}
