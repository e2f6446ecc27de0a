#pragma warning disable 1591

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.CodeDom.Compiler;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/dishonestSupplier/1")]
    public partial class agencyInfoType : customerMainInfoType {
        
        private object itemField;
        
        private bool isCustomerDetachedField;
        
        private bool isCustomerDetachedFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("address", typeof(extendedAddressType))]
        [System.Xml.Serialization.XmlElementAttribute("shortAddress", typeof(string))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public bool isCustomerDetached {
            get {
                return this.isCustomerDetachedField;
            }
            set {
                this.isCustomerDetachedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isCustomerDetachedSpecified {
            get {
                return this.isCustomerDetachedFieldSpecified;
            }
            set {
                this.isCustomerDetachedFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
