namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class contractCompletingDataTypeContractInfo : Costs.Eis.Scheme.SchemeInterfaces223.IcontractCompletingDataTypeContractInfo {

        public string guid { get; set; }
        
        public string name { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime contractDate { get; set; }
        
        public string agencyName { get; set; }
        
        public string supplierName { get; set; }
        
        public string lotInfo { get; set; }
    }
}
