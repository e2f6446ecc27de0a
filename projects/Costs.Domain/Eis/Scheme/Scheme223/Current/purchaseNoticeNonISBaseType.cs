#pragma warning disable 1591

namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeEPDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeZKDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeAEDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeAE94FZDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeOADataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeOKDataType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeNonISBaseType : purchaseNoticeDataBaseType {
        
        private lotType[] lotsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("lot", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public lotType[] lots {
            get {
                return this.lotsField;
            }
            set {
                this.lotsField = value;
            }
        }
    }
}

#pragma warning restore 1591
