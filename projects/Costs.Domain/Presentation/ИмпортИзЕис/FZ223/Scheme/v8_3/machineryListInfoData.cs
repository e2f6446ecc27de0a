using System;
using System.Xml.Serialization;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/machineryListInfo/1")]
    public partial class machineryListInfoData {
        
        private System.DateTime publicationDateField;
        
        private customerInfo2Type customerField;
        
        private string changeReasonField;
        
        private machineryListInfoItems[] machineryListInfoItemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime publicationDate {
            get {
                return this.publicationDateField;
            }
            set {
                this.publicationDateField = value;
            }
        }
        
        /// <remarks/>
        public customerInfo2Type customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        /// <remarks/>
        public string changeReason {
            get {
                return this.changeReasonField;
            }
            set {
                this.changeReasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("machineryListInfoItems")]
        public machineryListInfoItems[] machineryListInfoItems {
            get {
                return this.machineryListInfoItemsField;
            }
            set {
                this.machineryListInfoItemsField = value;
            }
        }
    }
}
