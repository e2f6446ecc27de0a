#pragma warning disable 1591

namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeKESMBODataType : purchaseNoticeESMBODataType {
        
        private System.DateTime emPlacementDateField;

        private bool emPlacementDateFieldSpecified;

        private string emNoticeUrlField;

        private System.DateTime envelopeOpeningTimeField;

        private bool envelopeOpeningTimeFieldSpecified;

        /// <remarks/>
        public System.DateTime emPlacementDate {
            get {
                return this.emPlacementDateField;
            }
            set {
                this.emPlacementDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emPlacementDateSpecified {
            get {
                return this.emPlacementDateFieldSpecified;
            }
            set {
                this.emPlacementDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string emNoticeUrl {
            get {
                return this.emNoticeUrlField;
            }
            set {
                this.emNoticeUrlField = value;
            }
        }

        /// <remarks/>
        public System.DateTime envelopeOpeningTime {
            get {
                return this.envelopeOpeningTimeField;
            }
            set {
                this.envelopeOpeningTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool envelopeOpeningTimeSpecified {
            get {
                return this.envelopeOpeningTimeFieldSpecified;
            }
            set {
                this.envelopeOpeningTimeFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
