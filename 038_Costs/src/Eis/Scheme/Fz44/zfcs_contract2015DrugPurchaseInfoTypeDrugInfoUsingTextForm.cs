namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextForm {
        private string isZNVLPField;

        private string expirationDateCustomFormatInfoField;

        private string MNNsInfoField;

        private string MNNInfoField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormPositionsTradeName positionsTradeNameField;

        /// <remarks/>
        public string isZNVLP {
            get {
                return this.isZNVLPField;
            }
            set {
                this.isZNVLPField = value;
            }
        }

        /// <remarks/>
        public string expirationDateCustomFormatInfo {
            get {
                return this.expirationDateCustomFormatInfoField;
            }
            set {
                this.expirationDateCustomFormatInfoField = value;
            }
        }

        /// <remarks/>
        public string MNNsInfo {
            get {
                return this.MNNsInfoField;
            }
            set {
                this.MNNsInfoField = value;
            }
        }

        /// <remarks/>
        public string MNNInfo {
            get {
                return this.MNNInfoField;
            }
            set {
                this.MNNInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormPositionsTradeName positionsTradeName {
            get {
                return this.positionsTradeNameField;
            }
            set {
                this.positionsTradeNameField = value;
            }
        }

    }
}
