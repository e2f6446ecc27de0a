using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
namespace Costs.Eis.Scheme.Fz44 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingTextFormTradeNameInfoPackagingInfo {
        
        private string primaryPackagingNameField;
        
        private decimal packaging1QuantityField;
        
        private int packaging2QuantityField;
        
        private decimal sumaryPackagingQuantityField;
        
        private bool sumaryPackagingQuantityFieldSpecified;
        
        private string completenessField;
        
        public string primaryPackagingName {
            get {
                return this.primaryPackagingNameField;
            }
            set {
                this.primaryPackagingNameField = value;
            }
        }
        
        public decimal packaging1Quantity {
            get {
                return this.packaging1QuantityField;
            }
            set {
                this.packaging1QuantityField = value;
            }
        }
        
        public int packaging2Quantity {
            get {
                return this.packaging2QuantityField;
            }
            set {
                this.packaging2QuantityField = value;
            }
        }
        
        public decimal sumaryPackagingQuantity {
            get {
                return this.sumaryPackagingQuantityField;
            }
            set {
                this.sumaryPackagingQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sumaryPackagingQuantitySpecified {
            get {
                return this.sumaryPackagingQuantityFieldSpecified;
            }
            set {
                this.sumaryPackagingQuantityFieldSpecified = value;
            }
        }
        
        public string completeness {
            get {
                return this.completenessField;
            }
            set {
                this.completenessField = value;
            }
        }
    }
}
