using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5
{
    [Serializable]
    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/purchasePlan/1")]
    [XmlInclude(typeof(purchasePlanProjectAdditionalPositionDataType))]
    [XmlInclude(typeof(purchasePlanAdditionalPositionDataType))]
    [XmlInclude(typeof(purchasePlanDataType))]
    public abstract class basePurchasePlanDataType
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

        [XmlElement("innovationPlanItems", typeof(innovationPlanItemsListType))]
        [XmlElement("purchasePlanItems", typeof(purchasePlanItemsListType))]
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

        [XmlElement("innovationPlanItemsSMB", typeof(innovationPlanItemsListType))]
        [XmlElement("purchasePlanItemsSMB", typeof(purchasePlanItemsListType))]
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

        [DefaultValue(false)]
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
