#pragma warning disable 1591

namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedTradeInfo : IZfcsTradeInfo {
        
        private string tradeNameField;
        
        /// <remarks/>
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

#pragma warning restore 1591
