namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TenderPlanInfoType : ITenderPlanInfoType {
        
        private string plan2017NumberField;

        private string itemField;

        private ItemChoiceType13 itemElementNameField;

        #region ITenderPlanInfoType Members

        public string PlanNumber { get { return plan2017Number; } set { plan2017Number = value; } }

        public string PositionNumber 
        { 
            get 
            {
                if (ItemElementName == ItemChoiceType13.position2017Number)
                    return Item;
                else
                    return null;
            }
            set { Item = value; ItemElementName = ItemChoiceType13.position2017Number; }
        }

        public string ExtPositionNumber
        {
            get
            {
                if (ItemElementName == ItemChoiceType13.position2017ExtNumber)
                    return Item;
                else
                    return null;
            }
            set { Item = value; ItemElementName = ItemChoiceType13.position2017ExtNumber; }
        }

        public Costs.Domain.Закупки.ТипПланаГрафика ТипПГ { get { return Costs.Domain.Закупки.ТипПланаГрафика.С2017года; } }

        #endregion

        /// <remarks/>
        public string plan2017Number {
            get {
                return this.plan2017NumberField;
            }
            set {
                this.plan2017NumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("position2017ExtNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("position2017Number", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType13 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
}
