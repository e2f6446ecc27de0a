namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextForm {
        private bool isZNVLPField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormExpirationDateCustomFormatInfo expirationDateCustomFormatInfoField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfo[] MNNsInfoField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfo2 MNNInfoField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormPositionTradeName[] positionsTradeNameField;

        /// <remarks/>
        public bool isZNVLP {
            get {
                return this.isZNVLPField;
            }
            set {
                this.isZNVLPField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormExpirationDateCustomFormatInfo expirationDateCustomFormatInfo {
            get {
                return this.expirationDateCustomFormatInfoField;
            }
            set {
                this.expirationDateCustomFormatInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("MNNInfo", IsNullable=false)]
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfo[] MNNsInfo {
            get {
                return this.MNNsInfoField;
            }
            set {
                this.MNNsInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfo2 MNNInfo {
            get {
                return this.MNNInfoField;
            }
            set {
                this.MNNInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("positionTradeName", IsNullable=false)]
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormPositionTradeName[] positionsTradeName {
            get {
                return this.positionsTradeNameField;
            }
            set {
                this.positionsTradeNameField = value;
            }
        }

    }
}
