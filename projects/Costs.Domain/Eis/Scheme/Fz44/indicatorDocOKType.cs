namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class indicatorDocOKType {
        private string addInfoField;

        private indicatorDocOKTypeDetailIndicatorInfo[] detailIndicatorsInfoField;

        private indicatorDocOKTypePurchaseObjectCharsInfo purchaseObjectCharsInfoField;

        private indicatorDocOKTypeQualPurchaseParticipantsInfo qualPurchaseParticipantsInfoField;

        private bool sIdSpecifiedField;

        private long sIdField;

        private decimal valueField;

        /// <remarks/>
        public string addInfo {
            get {
                return this.addInfoField;
            }
            set {
                this.addInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("detailIndicatorInfo", IsNullable=false)]
        public indicatorDocOKTypeDetailIndicatorInfo[] detailIndicatorsInfo {
            get {
                return this.detailIndicatorsInfoField;
            }
            set {
                this.detailIndicatorsInfoField = value;
            }
        }

        /// <remarks/>
        public indicatorDocOKTypePurchaseObjectCharsInfo purchaseObjectCharsInfo {
            get {
                return this.purchaseObjectCharsInfoField;
            }
            set {
                this.purchaseObjectCharsInfoField = value;
            }
        }

        /// <remarks/>
        public indicatorDocOKTypeQualPurchaseParticipantsInfo qualPurchaseParticipantsInfo {
            get {
                return this.qualPurchaseParticipantsInfoField;
            }
            set {
                this.qualPurchaseParticipantsInfoField = value;
            }
        }

        /// <remarks/>
        public bool sIdSpecified {
            get {
                return this.sIdSpecifiedField;
            }
            set {
                this.sIdSpecifiedField = value;
            }
        }

        /// <remarks/>
        public long sId {
            get {
                return this.sIdField;
            }
            set {
                this.sIdField = value;
            }
        }

        /// <remarks/>
        public decimal value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

    }
}
