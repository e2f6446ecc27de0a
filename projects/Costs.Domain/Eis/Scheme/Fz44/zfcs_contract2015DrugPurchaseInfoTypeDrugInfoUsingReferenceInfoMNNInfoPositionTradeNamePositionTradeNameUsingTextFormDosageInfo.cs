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
    public class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormDosageInfo : IZfcsDrugsDosageInfo {

        private string dosageNameField;
        
        private zfcs_OKEIRef dosageOKEIField;
        
        private decimal dosageValueField;

        /// <remarks/>
        public string dosageGRLSValue { get; set; }

        /// <remarks/>
        public string dosageName {
            get {
                return this.dosageNameField;
            }
            set {
                this.dosageNameField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_OKEIRef dosageOKEI {
            get {
                return this.dosageOKEIField;
            }
            set {
                this.dosageOKEIField = value;
            }
        }
        
        /// <remarks/>
        public decimal dosageValue {
            get {
                return this.dosageValueField;
            }
            set {
                this.dosageValueField = value;
            }
        }
    }
}

#pragma warning restore 1591
