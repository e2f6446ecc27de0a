namespace Costs.Eis.Scheme.Fz44 {
    using Costs.Domain.Закупки;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
    public partial class tenderPlan2020InfoType : ITenderPlanInfoType {
        
        private string plan2020NumberField;

        private string itemField;

        private ItemChoiceType14 itemElementNameField;

        #region ITenderPlanInfoType Members

        public string PlanNumber { get { return plan2020Number; } set { plan2020Number = value; } }

        public string PositionNumber
        {
            get
            {
                if (ItemElementName == ItemChoiceType14.position2020Number)
                    return Item;
                else
                    return null;
            }
            set { Item = value; ItemElementName = ItemChoiceType14.position2020Number; }
        }

        public string ExtPositionNumber
        {
            get
            {
                if (ItemElementName == ItemChoiceType14.position2020ExtNumber)
                    return Item;
                else
                    return null;
            }
            set { Item = value; ItemElementName = ItemChoiceType14.position2020ExtNumber; }
        }

        public Costs.Domain.Закупки.ТипПланаГрафика ТипПГ { get { return Costs.Domain.Закупки.ТипПланаГрафика.С2020года; } }

        #endregion

        /// <remarks/>
        public string plan2020Number {
            get {
                return this.plan2020NumberField;
            }
            set {
                this.plan2020NumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("position2020ExtNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("position2020Number", typeof(string))]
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
        public ItemChoiceType14 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
}
