namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://zakupki.gov.ru/223fz/purchase/1", IsNullable = false)]
    public partial class purchaseNoticeOA : packetType, IPurchaseNotice {

        private extendedType extendedTypeField;

        private purchaseNoticeOABody bodyField;

        public IPurchaseNoticeBody Body {
            get {
                return this.body;
            }
        }

        /// <remarks/>
        public extendedType extendedType {
            get {
                return this.extendedTypeField;
            }
            set {
                this.extendedTypeField = value;
            }
        }

        /// <remarks/>
        public purchaseNoticeOABody body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
    }
}
