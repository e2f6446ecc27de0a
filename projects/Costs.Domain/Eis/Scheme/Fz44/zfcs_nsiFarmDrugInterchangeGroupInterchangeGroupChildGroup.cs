namespace Costs.Eis.Scheme.Fz44 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_nsiFarmDrugInterchangeGroupInterchangeGroupChildGroup {
        
        private zfcs_nsiFarmDrugInterchangeGroupInfo groupInfoField;
        
        private zfcs_nsiFarmDrugInterchangeGroupInterchangeGroupChildGroupElement[] elementListField;
        
        /// <remarks/>
        public zfcs_nsiFarmDrugInterchangeGroupInfo groupInfo {
            get {
                return this.groupInfoField;
            }
            set {
                this.groupInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("element", IsNullable=false)]
        public zfcs_nsiFarmDrugInterchangeGroupInterchangeGroupChildGroupElement[] elementList {
            get {
                return this.elementListField;
            }
            set {
                this.elementListField = value;
            }
        }
    }
}
