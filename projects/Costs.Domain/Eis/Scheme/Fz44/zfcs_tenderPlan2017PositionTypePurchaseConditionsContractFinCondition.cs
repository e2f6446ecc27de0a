using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;
using System;

namespace Costs.Eis.Scheme.Fz44
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    [Serializable()]
    public class zfcs_tenderPlan2017PositionTypePurchaseConditionsContractFinCondition : IZfcsОбеспечение
    {
        private string amountField;

        private double amountInPercentsField;

        private bool amountInPercentsFieldSpecified;

        /// <remarks/>
        public string amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }

        /// <remarks/>
        public double amountInPercents
        {
            get
            {
                return this.amountInPercentsField;
            }
            set
            {
                this.amountInPercentsField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool amountInPercentsSpecified
        {
            get
            {
                return this.amountInPercentsFieldSpecified;
            }
            set
            {
                this.amountInPercentsFieldSpecified = value;
            }
        }
    }
}
