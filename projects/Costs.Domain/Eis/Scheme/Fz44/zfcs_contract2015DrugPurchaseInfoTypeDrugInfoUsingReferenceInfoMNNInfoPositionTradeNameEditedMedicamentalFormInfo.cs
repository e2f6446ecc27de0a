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
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedMedicamentalFormInfo : IZfcsMedicamentalFormInfo {
        
        private string medicamentalFormNameField;
        
        /// <remarks/>
        public string medicamentalFormName {
            get {
                return this.medicamentalFormNameField;
            }
            set {
                this.medicamentalFormNameField = value;
            }
        }
    }
}

#pragma warning restore 1591
