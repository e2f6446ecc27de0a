namespace Costs.Eis.Scheme.Scheme223.Current
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class contractPositionLinkType
    {
        private string guidField;

        private string nameField;

        private object[] itemsField;

        private typeObjectPurchaseType typeObjectPurchaseField;

        private bool typeObjectPurchaseFieldSpecified;

        private countryType[] countriesOfOriginField;

        private countryType countryManufacturerField;

        private typeProvisionType typeProvisionField;

        private bool typeProvisionFieldSpecified;

        private string contractNumField;

        private System.DateTime contractEndStageField;

        private bool contractEndStageFieldSpecified;

        private string targetCodeField;

        private int typeCodeField;

        private bool typeCodeFieldSpecified;

        private decimal amountOfBudgetFundsField;

        private bool amountOfBudgetFundsFieldSpecified;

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

        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("okdp", typeof(okdpProductType))]
        [System.Xml.Serialization.XmlElementAttribute("okpd", typeof(okpdProductType))]
        [System.Xml.Serialization.XmlElementAttribute("okpd2", typeof(okpd2ProductType))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        public typeObjectPurchaseType typeObjectPurchase
        {
            get
            {
                return this.typeObjectPurchaseField;
            }
            set
            {
                this.typeObjectPurchaseField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeObjectPurchaseSpecified
        {
            get
            {
                return this.typeObjectPurchaseFieldSpecified;
            }
            set
            {
                this.typeObjectPurchaseFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("country", IsNullable = false)]
        public countryType[] countriesOfOrigin
        {
            get
            {
                return this.countriesOfOriginField;
            }
            set
            {
                this.countriesOfOriginField = value;
            }
        }

        public countryType countryManufacturer
        {
            get
            {
                return this.countryManufacturerField;
            }
            set
            {
                this.countryManufacturerField = value;
            }
        }

        public typeProvisionType typeProvision
        {
            get
            {
                return this.typeProvisionField;
            }
            set
            {
                this.typeProvisionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeProvisionSpecified
        {
            get
            {
                return this.typeProvisionFieldSpecified;
            }
            set
            {
                this.typeProvisionFieldSpecified = value;
            }
        }

        public string contractNum
        {
            get
            {
                return this.contractNumField;
            }
            set
            {
                this.contractNumField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime contractEndStage
        {
            get
            {
                return this.contractEndStageField;
            }
            set
            {
                this.contractEndStageField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractEndStageSpecified
        {
            get
            {
                return this.contractEndStageFieldSpecified;
            }
            set
            {
                this.contractEndStageFieldSpecified = value;
            }
        }

        public string targetCode
        {
            get
            {
                return this.targetCodeField;
            }
            set
            {
                this.targetCodeField = value;
            }
        }

        public int typeCode
        {
            get
            {
                return this.typeCodeField;
            }
            set
            {
                this.typeCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeCodeSpecified
        {
            get
            {
                return this.typeCodeFieldSpecified;
            }
            set
            {
                this.typeCodeFieldSpecified = value;
            }
        }

        public decimal amountOfBudgetFunds
        {
            get
            {
                return this.amountOfBudgetFundsField;
            }
            set
            {
                this.amountOfBudgetFundsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountOfBudgetFundsSpecified
        {
            get
            {
                return this.amountOfBudgetFundsFieldSpecified;
            }
            set
            {
                this.amountOfBudgetFundsFieldSpecified = value;
            }
        }
    }
}
