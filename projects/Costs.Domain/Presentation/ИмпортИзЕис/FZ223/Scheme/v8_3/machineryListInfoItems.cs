using System;
using System.Xml.Serialization;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/machineryListInfo/1")]
    public partial class machineryListInfoItems {
        
        private int orderNumberField;
        
        private string nameField;
        
        private string performanceField;
        
        private decimal quantityField;
        
        private decimal priceField;
        
        private currencyType currencyField;
        
        private int conclusionDateField;
        
        private int deliveryDateField;
        
        private string suppliersField;
        
        private bool recommendedForeignGoodsField;
        
        private string recommendedProductTypesInRfField;
        
        private bool planToUseSingleSupplierField;

        private bool needAdditionalRequirementsField;

        private string additionalRequirementsField;
        
        /// <remarks/>
        public int orderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string performance {
            get {
                return this.performanceField;
            }
            set {
                this.performanceField = value;
            }
        }
        
        /// <remarks/>
        public decimal quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        /// <remarks/>
        public decimal price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public currencyType currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        /// <remarks/>
        public int conclusionDate {
            get {
                return this.conclusionDateField;
            }
            set {
                this.conclusionDateField = value;
            }
        }
        
        /// <remarks/>
        public int deliveryDate {
            get {
                return this.deliveryDateField;
            }
            set {
                this.deliveryDateField = value;
            }
        }
        
        /// <remarks/>
        public string suppliers {
            get {
                return this.suppliersField;
            }
            set {
                this.suppliersField = value;
            }
        }
        
        /// <remarks/>
        public bool recommendedForeignGoods {
            get {
                return this.recommendedForeignGoodsField;
            }
            set {
                this.recommendedForeignGoodsField = value;
            }
        }
        
        /// <remarks/>
        public string recommendedProductTypesInRf {
            get {
                return this.recommendedProductTypesInRfField;
            }
            set {
                this.recommendedProductTypesInRfField = value;
            }
        }
        
        /// <remarks/>
        public bool planToUseSingleSupplier {
            get {
                return this.planToUseSingleSupplierField;
            }
            set {
                this.planToUseSingleSupplierField = value;
            }
        }

        /// <remarks/>
        public bool needAdditionalRequirements {
            get {
                return this.needAdditionalRequirementsField;
            }
            set {
                this.needAdditionalRequirementsField = value;
            }
        }
        
        /// <remarks/>
        public string additionalRequirements {
            get {
                return this.additionalRequirementsField;
            }
            set {
                this.additionalRequirementsField = value;
            }
        }
    }
}
