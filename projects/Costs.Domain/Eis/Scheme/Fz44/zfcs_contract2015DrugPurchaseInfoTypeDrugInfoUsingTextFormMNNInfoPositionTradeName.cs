namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfoPositionTradeName {
        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfoPositionTradeNameTradeInfo tradeInfoField;

        private string certificateNumberField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfoPositionTradeNameDosageFormInfo dosageFormInfoField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfoPositionTradeNameDosageInfo dosageInfoField;

        private string certificateKeeperNameField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfoPositionTradeNameManufacturerInfo manufacturerInfoField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfoPositionTradeNamePackagingInfo[] packagingsInfoField;

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfoPositionTradeNameTradeInfo tradeInfo {
            get {
                return this.tradeInfoField;
            }
            set {
                this.tradeInfoField = value;
            }
        }

        /// <remarks/>
        public string certificateNumber {
            get {
                return this.certificateNumberField;
            }
            set {
                this.certificateNumberField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfoPositionTradeNameDosageFormInfo dosageFormInfo {
            get {
                return this.dosageFormInfoField;
            }
            set {
                this.dosageFormInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfoPositionTradeNameDosageInfo dosageInfo {
            get {
                return this.dosageInfoField;
            }
            set {
                this.dosageInfoField = value;
            }
        }

        /// <remarks/>
        public string certificateKeeperName {
            get {
                return this.certificateKeeperNameField;
            }
            set {
                this.certificateKeeperNameField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfoPositionTradeNameManufacturerInfo manufacturerInfo {
            get {
                return this.manufacturerInfoField;
            }
            set {
                this.manufacturerInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("packagingInfo", IsNullable=false)]
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfoPositionTradeNamePackagingInfo[] packagingsInfo {
            get {
                return this.packagingsInfoField;
            }
            set {
                this.packagingsInfoField = value;
            }
        }
    }
}
