namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using Eis.Scheme.SchemeInterfaces223;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeAEItemType : itemType, IPurchaseNoticeItem {

        private purchaseNoticeAEDataType purchaseNoticeAEDataField;

        public purchaseNoticeDataBaseType PurchaseNoticeData {
            get {
                return this.purchaseNoticeAEData;
            }
        }

        public List<lotType> Lots {
            get {
                return this.purchaseNoticeAEData?.lots.ToList<lotType>();
            }
        }

        /// <remarks/>
        public purchaseNoticeAEDataType purchaseNoticeAEData {
            get {
                return this.purchaseNoticeAEDataField;
            }
            set {
                this.purchaseNoticeAEDataField = value;
            }
        }
    }
}
