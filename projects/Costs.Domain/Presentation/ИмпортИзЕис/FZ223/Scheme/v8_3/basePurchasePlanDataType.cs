namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3
{
    using System.Xml.Serialization;

    [XmlInclude(typeof(purchasePlanProjectAdditionalPositionDataType))]
    [XmlInclude(typeof(purchasePlanAdditionalPositionDataType))]
    [XmlInclude(typeof(purchasePlanDataType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public abstract partial class basePurchasePlanDataType
    {

        private string guidField;

        private customerInfoType customerField;

        private customerInfoType placerField;

        private planType planTypeField;

        private object itemField;

        private object item1Field;

        private bool isUploadCompleteField;

        public basePurchasePlanDataType()
        {
            this.isUploadCompleteField = false;
        }

        public string guid
        {
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
            }
        }

        public customerInfoType customer
        {
            get
            {
                return this.customerField;
            }
            set
            {
                this.customerField = value;
            }
        }

        public customerInfoType placer
        {
            get
            {
                return this.placerField;
            }
            set
            {
                this.placerField = value;
            }
        }

        public planType planType
        {
            get
            {
                return this.planTypeField;
            }
            set
            {
                this.planTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("innovationPlanItems", typeof(innovationPlanItemsListType))]
        [System.Xml.Serialization.XmlElementAttribute("purchasePlanItems", typeof(purchasePlanItemsListType))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("innovationPlanItemsSMB", typeof(innovationPlanItemsListType))]
        [System.Xml.Serialization.XmlElementAttribute("purchasePlanItemsSMB", typeof(purchasePlanItemsListType))]
        public object Item1
        {
            get
            {
                return this.item1Field;
            }
            set
            {
                this.item1Field = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isUploadComplete
        {
            get
            {
                return this.isUploadCompleteField;
            }
            set
            {
                this.isUploadCompleteField = value;
            }
        }
    }

}
