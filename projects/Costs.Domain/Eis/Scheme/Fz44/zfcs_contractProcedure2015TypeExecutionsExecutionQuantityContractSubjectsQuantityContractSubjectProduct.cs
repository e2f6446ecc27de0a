using JetBrains.Annotations;

namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubjectProduct {
        
        private string nameField;
        
        private object itemField;
        
        private ItemChoiceType23 itemElementNameField;
        
        private zfcs_contractOKEIType oKEIField;
        
        private object item1Field;
        
        private decimal previouslySuppliedQuantityField;
        
        private bool previouslySuppliedQuantityFieldSpecified;
        
        private productHierarchyTypeEnumType hierarchyTypeField;
        
        private bool hierarchyTypeFieldSpecified;
        
        private productTypeEnumType typeField;
        
        private bool typeFieldSpecified;
        
        private VATRateEnum vATRateField;
        
        private bool vATRateFieldSpecified;
        
        private VATRef vATRateInfoField;
        
        private bool improvedProductReplacementField;
        
        private bool improvedProductReplacementFieldSpecified;

        [CanBeNull]
        public zfcs_OKPDRef OKPD
        {
            get { return ItemElementName != ItemChoiceType23.OKPD ? null : Item as zfcs_OKPDRef; }
        }

        [CanBeNull]
        public zfcs_OKPDRef OKPD2
        {
            get { return ItemElementName != ItemChoiceType23.OKPD2 ? null : Item as zfcs_OKPDRef; }
        }

        [CanBeNull]
        public zfcs_KTRURef KTRU
        {
            get { return ItemElementName != ItemChoiceType23.KTRU ? null : Item as zfcs_KTRURef; }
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
        [System.Xml.Serialization.XmlElementAttribute("KTRU", typeof(zfcs_KTRURef))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD", typeof(zfcs_OKPDRef))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD2", typeof(zfcs_OKPDRef))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType23 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_contractOKEIType OKEI {
            get {
                return this.oKEIField;
            }
            set {
                this.oKEIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("quantity", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("volumeTextForm", typeof(string))]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
        
        /// <remarks/>
        public decimal previouslySuppliedQuantity {
            get {
                return this.previouslySuppliedQuantityField;
            }
            set {
                this.previouslySuppliedQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool previouslySuppliedQuantitySpecified {
            get {
                return this.previouslySuppliedQuantityFieldSpecified;
            }
            set {
                this.previouslySuppliedQuantityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public productHierarchyTypeEnumType hierarchyType {
            get {
                return this.hierarchyTypeField;
            }
            set {
                this.hierarchyTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hierarchyTypeSpecified {
            get {
                return this.hierarchyTypeFieldSpecified;
            }
            set {
                this.hierarchyTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public productTypeEnumType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public VATRateEnum VATRate {
            get {
                return this.vATRateField;
            }
            set {
                this.vATRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VATRateSpecified {
            get {
                return this.vATRateFieldSpecified;
            }
            set {
                this.vATRateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public VATRef VATRateInfo {
            get {
                return this.vATRateInfoField;
            }
            set {
                this.vATRateInfoField = value;
            }
        }
        
        /// <remarks/>
        public bool improvedProductReplacement {
            get {
                return this.improvedProductReplacementField;
            }
            set {
                this.improvedProductReplacementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool improvedProductReplacementSpecified {
            get {
                return this.improvedProductReplacementFieldSpecified;
            }
            set {
                this.improvedProductReplacementFieldSpecified = value;
            }
        }
    }
}
