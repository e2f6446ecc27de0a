#pragma warning disable 1591

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/dishonestSupplier/1")]
    public partial class commonApplicationInfoType {
        public includeReasonType includeReason {
            get {
                return this.includeReasonField;
            }
            set {
                this.includeReasonField = value;
            }
        }
        
        private includeReasonType includeReasonField;
        
        private string includeReasonTextField;
        
        private customerMainInfoType controlAgencyField;
        
        private bool topSecretField;
        
        private supplierInfoType supplierField;
        
        private purchaseInfoDataType purchaseInfoField;
        
        private contractInfoType contractInfoField;
        
        private contractItemType1[] contractItemsField;
        public string includeReasonText {
            get {
                return this.includeReasonTextField;
            }
            set {
                this.includeReasonTextField = value;
            }
        }
        
        public customerMainInfoType controlAgency {
            get {
                return this.controlAgencyField;
            }
            set {
                this.controlAgencyField = value;
            }
        }
        
        public bool topSecret {
            get {
                return this.topSecretField;
            }
            set {
                this.topSecretField = value;
            }
        }
        
        public supplierInfoType supplier {
            get {
                return this.supplierField;
            }
            set {
                this.supplierField = value;
            }
        }
        
        public purchaseInfoDataType purchaseInfo {
            get {
                return this.purchaseInfoField;
            }
            set {
                this.purchaseInfoField = value;
            }
        }
        
        public contractInfoType contractInfo {
            get {
                return this.contractInfoField;
            }
            set {
                this.contractInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("contractItem", IsNullable=false)]
        public contractItemType1[] contractItems {
            get {
                return this.contractItemsField;
            }
            set {
                this.contractItemsField = value;
            }
        }
    }
}

#pragma warning restore 1591
