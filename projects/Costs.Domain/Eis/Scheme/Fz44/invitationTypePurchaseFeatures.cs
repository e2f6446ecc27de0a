using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class invitationTypePurchaseFeatures
    {
        private article15PartsType article15FeaturesInfoField;

        private bool article15FeaturesInfoFieldSpecified;

        private bool isBudgetUnionStateField;

        private bool isBudgetUnionStateFieldSpecified;

        private bool isGOZField;

        private bool isGOZFieldSpecified;

        private bool contractConclusionOnSt83Ch2Field;

        private bool contractConclusionOnSt83Ch2FieldSpecified;

        private bool purchaseObjectsCh9St37Field;

        private bool purchaseObjectsCh9St37FieldSpecified;

        public invitationTypePurchaseFeatures()
        {
            this.isBudgetUnionStateField = true;
            this.isGOZField = true;
            this.contractConclusionOnSt83Ch2Field = true;
            this.purchaseObjectsCh9St37Field = true;
        }

        public article15PartsType article15FeaturesInfo
        {
            get
            {
                return this.article15FeaturesInfoField;
            }
            set
            {
                this.article15FeaturesInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool article15FeaturesInfoSpecified
        {
            get
            {
                return this.article15FeaturesInfoFieldSpecified;
            }
            set
            {
                this.article15FeaturesInfoFieldSpecified = value;
            }
        }

        public bool isBudgetUnionState
        {
            get
            {
                return this.isBudgetUnionStateField;
            }
            set
            {
                this.isBudgetUnionStateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBudgetUnionStateSpecified
        {
            get
            {
                return this.isBudgetUnionStateFieldSpecified;
            }
            set
            {
                this.isBudgetUnionStateFieldSpecified = value;
            }
        }

        public bool isGOZ
        {
            get
            {
                return this.isGOZField;
            }
            set
            {
                this.isGOZField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isGOZSpecified
        {
            get
            {
                return this.isGOZFieldSpecified;
            }
            set
            {
                this.isGOZFieldSpecified = value;
            }
        }

        public bool contractConclusionOnSt83Ch2
        {
            get
            {
                return this.contractConclusionOnSt83Ch2Field;
            }
            set
            {
                this.contractConclusionOnSt83Ch2Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractConclusionOnSt83Ch2Specified
        {
            get
            {
                return this.contractConclusionOnSt83Ch2FieldSpecified;
            }
            set
            {
                this.contractConclusionOnSt83Ch2FieldSpecified = value;
            }
        }

        public bool purchaseObjectsCh9St37
        {
            get
            {
                return this.purchaseObjectsCh9St37Field;
            }
            set
            {
                this.purchaseObjectsCh9St37Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseObjectsCh9St37Specified
        {
            get
            {
                return this.purchaseObjectsCh9St37FieldSpecified;
            }
            set
            {
                this.purchaseObjectsCh9St37FieldSpecified = value;
            }
        }
    }
}
