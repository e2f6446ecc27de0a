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
    public partial class purchaseNoticeEPItemType : itemType, IPurchaseNoticeItem {

        private purchaseNoticeEPDataType purchaseNoticeEPDataField;

        public purchaseNoticeDataBaseType PurchaseNoticeData {
            get {
                return this.purchaseNoticeEPData;
            }
        }

        public List<lotType> Lots {
            get {
                return this.purchaseNoticeEPData?.lots.ToList<lotType>();
            }
        }

        /// <remarks/>
        public purchaseNoticeEPDataType purchaseNoticeEPData {
            get {
                return this.purchaseNoticeEPDataField;
            }
            set {
                this.purchaseNoticeEPDataField = value;
            }
        }
    }
}
