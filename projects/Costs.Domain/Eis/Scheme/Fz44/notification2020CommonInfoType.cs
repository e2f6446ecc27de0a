namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class notification2020CommonInfoType {
        
        private string purchaseNumberField;
        
        private string docNumberField;
        
        private System.DateTime directDTField;
        
        private bool directDTFieldSpecified;
        
        private System.DateTime plannedPublishDateField;
        
        private System.DateTime publishDTInEISField;
        
        private bool publishDTInEISFieldSpecified;
        
        private string hrefField;
        
        private bool itemField;
        
        private ItemChoiceType82 itemElementNameField;
        
        private placingWayRef placingWayField;
        
        private ETPRef eTPField;
        
        private article15PartsType article15FeaturesInfoField;
        
        private bool article15FeaturesInfoFieldSpecified;
        
        private bool contractConclusionOnSt83Ch2Field;
        
        private bool contractConclusionOnSt83Ch2FieldSpecified;

        public string purchaseNumber {
            get {
                return this.purchaseNumberField;
            }
            set {
                this.purchaseNumberField = value;
            }
        }
        
        public string docNumber {
            get {
                return this.docNumberField;
            }
            set {
                this.docNumberField = value;
            }
        }
        
        public System.DateTime directDT {
            get {
                return this.directDTField;
            }
            set {
                this.directDTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directDTSpecified {
            get {
                return this.directDTFieldSpecified;
            }
            set {
                this.directDTFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime plannedPublishDate {
            get {
                return this.plannedPublishDateField;
            }
            set {
                this.plannedPublishDateField = value;
            }
        }
        
        public System.DateTime publishDTInEIS {
            get {
                return this.publishDTInEISField;
            }
            set {
                this.publishDTInEISField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishDTInEISSpecified {
            get {
                return this.publishDTInEISFieldSpecified;
            }
            set {
                this.publishDTInEISFieldSpecified = value;
            }
        }
        
        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("isGOZ", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("notPublishedOnEIS", typeof(bool))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public bool Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType82 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        public placingWayRef placingWay {
            get {
                return this.placingWayField;
            }
            set {
                this.placingWayField = value;
            }
        }
        
        public ETPRef ETP {
            get {
                return this.eTPField;
            }
            set {
                this.eTPField = value;
            }
        }
        
        public article15PartsType article15FeaturesInfo {
            get {
                return this.article15FeaturesInfoField;
            }
            set {
                this.article15FeaturesInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool article15FeaturesInfoSpecified {
            get {
                return this.article15FeaturesInfoFieldSpecified;
            }
            set {
                this.article15FeaturesInfoFieldSpecified = value;
            }
        }
        
        public bool contractConclusionOnSt83Ch2 {
            get {
                return this.contractConclusionOnSt83Ch2Field;
            }
            set {
                this.contractConclusionOnSt83Ch2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractConclusionOnSt83Ch2Specified {
            get {
                return this.contractConclusionOnSt83Ch2FieldSpecified;
            }
            set {
                this.contractConclusionOnSt83Ch2FieldSpecified = value;
            }
        }
    }
}
