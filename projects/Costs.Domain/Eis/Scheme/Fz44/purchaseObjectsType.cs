# pragma warning disable 1591

namespace Costs.Eis.Scheme.Fz44 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
    public class purchaseObjectsType {
        
        private purchaseObjectsTypePurchaseObject[] purchaseObjectField;
        
        private string totalSumField;
        
        private string totalSumCurrencyField;

        [System.Xml.Serialization.XmlElementAttribute("purchaseObject")]
        public purchaseObjectsTypePurchaseObject[] purchaseObject {
            get {
                return this.purchaseObjectField;
            }
            set {
                this.purchaseObjectField = value;
            }
        }
        
        public string totalSum {
            get {
                return this.totalSumField;
            }
            set {
                this.totalSumField = value;
            }
        }
        
        public string totalSumCurrency {
            get {
                return this.totalSumCurrencyField;
            }
            set {
                this.totalSumCurrencyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/common/1")]
    public class purchaseObjectsTypePurchaseObject {
        
        private long sidField;
        private bool sidFieldSpecified;

        private string externalSidField;

        private object itemField;

        private string nameField;

        private OKEIRef oKEIField;

        private purchaseObjectsTypePurchaseObjectCustomerQuantity[] customerQuantitiesField;

        private string priceField;

        private volumeSpecifyingMethodEnum volumeSpecifyingMethodField;

        private bool volumeSpecifyingMethodFieldSpecified;

        public purchaseObjectsTypePurchaseObject() {
            this.isMedicalProductField = true;
        }
        
        public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sidSpecified {
            get {
                return this.sidFieldSpecified;
            }
            set {
                this.sidFieldSpecified = value;
            }
        }
        
        public string externalSid {
            get {
                return this.externalSidField;
            }
            set {
                this.externalSidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("KTRU", typeof(purchaseObjectsTypePurchaseObjectKTRU))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD2", typeof(purchaseObjectsTypePurchaseObjectOKPD2))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public OKEIRef OKEI {
            get {
                return this.oKEIField;
            }
            set {
                this.oKEIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("customerQuantity", IsNullable=false)]
        public purchaseObjectsTypePurchaseObjectCustomerQuantity[] customerQuantities {
            get {
                return this.customerQuantitiesField;
            }
            set {
                this.customerQuantitiesField = value;
            }
        }
        
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        public volumeSpecifyingMethodEnum volumeSpecifyingMethod {
            get {
                return this.volumeSpecifyingMethodField;
            }
            set {
                this.volumeSpecifyingMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumeSpecifyingMethodSpecified {
            get {
                return this.volumeSpecifyingMethodFieldSpecified;
            }
            set {
                this.volumeSpecifyingMethodFieldSpecified = value;
            }
        }

        private string serviceMarksField;

        private purchaseObjectsTypePurchaseObjectTrademarkInfo trademarkInfoField;

        private purchaseObjectsTypePurchaseObjectQuantity quantityField;

        private string sumField;

        private bool isMedicalProductField;

        private bool isMedicalProductFieldSpecified;

        private restrictionsInfoType restrictionsInfoField;

        private bool isSoftwareField;

        private bool isSoftwareFieldSpecified;

        public string serviceMarks
        {
            get
            {
                return this.serviceMarksField;
            }
            set
            {
                this.serviceMarksField = value;
            }
        }

        public purchaseObjectsTypePurchaseObjectTrademarkInfo trademarkInfo
        {
            get
            {
                return this.trademarkInfoField;
            }
            set
            {
                this.trademarkInfoField = value;
            }
        }

        public purchaseObjectsTypePurchaseObjectQuantity quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }

        public string sum
        {
            get
            {
                return this.sumField;
            }
            set
            {
                this.sumField = value;
            }
        }

        public bool isMedicalProduct
        {
            get
            {
                return this.isMedicalProductField;
            }
            set
            {
                this.isMedicalProductField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isMedicalProductSpecified
        {
            get
            {
                return this.isMedicalProductFieldSpecified;
            }
            set
            {
                this.isMedicalProductFieldSpecified = value;
            }
        }

        public restrictionsInfoType restrictionsInfo
        {
            get
            {
                return this.restrictionsInfoField;
            }
            set
            {
                this.restrictionsInfoField = value;
            }
        }

        public bool isSoftware
        {
            get
            {
                return this.isSoftwareField;
            }
            set
            {
                this.isSoftwareField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSoftwareSpecified
        {
            get
            {
                return this.isSoftwareFieldSpecified;
            }
            set
            {
                this.isSoftwareFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/common/1")]
    public class purchaseObjectsTypePurchaseObjectKTRU : KTRURef {
        
        private purchaseObjectsTypePurchaseObjectKTRUCharacteristics characteristicsField;
        
        private OKPD2Ref oKPD2Field;

        public purchaseObjectsTypePurchaseObjectKTRUCharacteristics characteristics {
            get {
                return this.characteristicsField;
            }
            set {
                this.characteristicsField = value;
            }
        }
        
        public OKPD2Ref OKPD2 {
            get {
                return this.oKPD2Field;
            }
            set {
                this.oKPD2Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/common/1")]
    public class purchaseObjectsTypePurchaseObjectKTRUCharacteristics {
        
        private purchaseObjectsTypePurchaseObjectKTRUCharacteristicsCharacteristicsUsingReferenceInfo[] characteristicsUsingReferenceInfoField;
        
        private manualCharacteristicWithSidsType[] characteristicsUsingTextFormField;
        
        private string addCharacteristicInfoReasonField;
        
        [System.Xml.Serialization.XmlElementAttribute("characteristicsUsingReferenceInfo")]
        public purchaseObjectsTypePurchaseObjectKTRUCharacteristicsCharacteristicsUsingReferenceInfo[] characteristicsUsingReferenceInfo {
            get {
                return this.characteristicsUsingReferenceInfoField;
            }
            set {
                this.characteristicsUsingReferenceInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("characteristicsUsingTextForm")]
        public manualCharacteristicWithSidsType[] characteristicsUsingTextForm {
            get {
                return this.characteristicsUsingTextFormField;
            }
            set {
                this.characteristicsUsingTextFormField = value;
            }
        }
        
        public string addCharacteristicInfoReason {
            get {
                return this.addCharacteristicInfoReasonField;
            }
            set {
                this.addCharacteristicInfoReasonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/common/1")]
    public class purchaseObjectsTypePurchaseObjectKTRUCharacteristicsCharacteristicsUsingReferenceInfo : refKTRUCharacteristicWithSidsType {
        
        private characteristicsFillingInstructionsRef characteristicsFillingInstructionField;
        
        public characteristicsFillingInstructionsRef characteristicsFillingInstruction {
            get {
                return this.characteristicsFillingInstructionField;
            }
            set {
                this.characteristicsFillingInstructionField = value;
            }
        }
    }
}
