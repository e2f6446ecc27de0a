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
    public partial class purchaseNoticeOAItemType : itemType, IPurchaseNoticeItem {

        private purchaseNoticeOADataType purchaseNoticeOADataField;

        public purchaseNoticeDataBaseType PurchaseNoticeData {
            get {
                return this.purchaseNoticeOAData;
            }
        }

        public List<lotType> Lots {
            get {
                return this.purchaseNoticeOAData?.lots.ToList<lotType>();
            }
        }

        /// <remarks/>
        public purchaseNoticeOADataType purchaseNoticeOAData {
            get {
                return this.purchaseNoticeOADataField;
            }
            set {
                this.purchaseNoticeOADataField = value;
            }
        }
    }
}
