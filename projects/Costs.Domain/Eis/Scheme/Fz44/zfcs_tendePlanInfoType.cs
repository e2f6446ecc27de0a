namespace Costs.Eis.Scheme.Fz44 {
    using System;
    using System.Xml.Serialization;
    using System.Linq;
    using Mirivex.Clr;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_tendePlanInfoType : ITenderPlanInfoType {
        
        private object[] itemsField;

        private ItemsChoiceType8[] itemsElementNameField;

        #region ITenderPlanInfoType Members

        public string PlanNumber
        {
            get
            {
                var index = EnumerableExtensions.TryFindIndex(ItemsElementName, x => x == ItemsChoiceType8.planNumber || x == ItemsChoiceType8.plan2017Number);
                return index.HasValue ? Items[index.Value] as string : null;
            }
            set { /* Пускай будет пустая заглушка - ибо пока все мы читаем только, и новые планы мы не создаем. */ }
        }

        public string PositionNumber
        {
            get
            {
                var index = EnumerableExtensions.TryFindIndex(ItemsElementName, x => x == ItemsChoiceType8.positionNumber || x == ItemsChoiceType8.position2017Number);
                return index.HasValue ? Items[index.Value] as string : null;
            }
            set { /* Пускай будет пустая заглушка - ибо пока все мы читаем только, и новые планы мы не создаем. */ }
        }

        public string ExtPositionNumber
        {
            get
            {
                if (ItemsElementName.Contains(ItemsChoiceType8.position2017ExtNumber))
                    return Items[Array.IndexOf(ItemsElementName, ItemsChoiceType8.position2017ExtNumber)] as string;
                else
                    return null;
            }
            set { /* Пускай будет пустая заглушка - ибо пока все мы читаем только, и новые планы мы не создаем. */ }
        }

        /// <summary>
        /// Тип плана-графика - определяем по номеру из xsd:CHOICE
        /// </summary>
        public Costs.Domain.Закупки.ТипПланаГрафика ТипПГ
        {
            get
            {
                var index = 
                    EnumerableExtensions.TryFindIndex(ItemsElementName, x => 
                        x == ItemsChoiceType8.plan2017Number 
                        || x == ItemsChoiceType8.position2017Number 
                        || x == ItemsChoiceType8.position2017ExtNumber);
                return index.HasValue ? Costs.Domain.Закупки.ТипПланаГрафика.С2017года : Costs.Domain.Закупки.ТипПланаГрафика.До2017года;
            }
        }

        #endregion

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("plan2017Number", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("planNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("position2017ExtNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("position2017Number", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("positionNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("purchase83st544", typeof(bool))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType8[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
}
