namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEFTypeProcedureInfo {
        private zfcs_purchaseProcedureCollectingType collectingField;

        private zfcs_notificationEFTypeProcedureInfoScoring scoringField;

        private zfcs_notificationEFTypeProcedureInfoBidding biddingField;


        /// <remarks/>
        public zfcs_purchaseProcedureCollectingType collecting {
            get {
                return this.collectingField;
            }
            set {
                this.collectingField = value;
            }
        }

        /// <remarks/>
        public zfcs_notificationEFTypeProcedureInfoScoring scoring {
            get {
                return this.scoringField;
            }
            set {
                this.scoringField = value;
            }
        }

        /// <remarks/>
        public zfcs_notificationEFTypeProcedureInfoBidding bidding {
            get {
                return this.biddingField;
            }
            set {
                this.biddingField = value;
            }
        }

    }
}
