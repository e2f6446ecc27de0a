using System;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class purchaseParentObjects2020Type
    {

        private purchaseParentObjects2020TypePurchaseObject[] purchaseObjectField;

        private string totalSumField;

        private string totalSumCurrencyField;

        [System.Xml.Serialization.XmlElementAttribute("purchaseObject")]
        public purchaseParentObjects2020TypePurchaseObject[] purchaseObject
        {
            get
            {
                return this.purchaseObjectField;
            }
            set
            {
                this.purchaseObjectField = value;
            }
        }

        public string totalSum
        {
            get
            {
                return this.totalSumField;
            }
            set
            {
                this.totalSumField = value;
            }
        }

        public string totalSumCurrency
        {
            get
            {
                return this.totalSumCurrencyField;
            }
            set
            {
                this.totalSumCurrencyField = value;
            }
        }
    }
}
