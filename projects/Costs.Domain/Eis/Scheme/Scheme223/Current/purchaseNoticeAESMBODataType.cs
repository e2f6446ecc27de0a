#pragma warning disable 1591

namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeAESMBODataType : purchaseNoticeESMBODataType {
        
        private System.DateTime emPlacementDateField;

        private bool emPlacementDateFieldSpecified;

        private string emNoticeUrlField;

        private string auctionPlaceField;

        private System.DateTime auctionTimeField;

        private bool auctionTimeFieldSpecified;

        private documentRequirementType[] documentsRequirementField;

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
        public string auctionPlace {
            get {
                return this.auctionPlaceField;
            }
            set {
                this.auctionPlaceField = value;
            }
        }

        /// <remarks/>
        public System.DateTime auctionTime {
            get {
                return this.auctionTimeField;
            }
            set {
                this.auctionTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auctionTimeSpecified {
            get {
                return this.auctionTimeFieldSpecified;
            }
            set {
                this.auctionTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("documentsRequirement")]
        public documentRequirementType[] documentsRequirement {
            get {
                return this.documentsRequirementField;
            }
            set {
                this.documentsRequirementField = value;
            }
        }
    }
}

#pragma warning restore 1591
