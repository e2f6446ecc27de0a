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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeItemType : itemType, IPurchaseNoticeItem {
        
        private purchaseNoticeDataType purchaseNoticeDataField;
        
        public purchaseNoticeDataBaseType PurchaseNoticeData {
            get {
                return this.purchaseNoticeData;
            }
        }
        
        public List<lotType> Lots {
            get {
                return this.purchaseNoticeData?.lots.Cast<lotType>().ToList();
            }
        }

        /// <remarks/>
        public purchaseNoticeDataType purchaseNoticeData {
            get {
                return this.purchaseNoticeDataField;
            }
            set {
                this.purchaseNoticeDataField = value;
            }
        }
    }
}
