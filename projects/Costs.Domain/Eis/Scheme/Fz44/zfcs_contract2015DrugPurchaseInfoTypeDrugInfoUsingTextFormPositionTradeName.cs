namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormPositionTradeName {
        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormPositionTradeNameTradeInfo tradeInfoField;

        private string certificateNumberField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormPositionTradeNameDosageFormInfo dosageFormInfoField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormPositionTradeNameDosageInfo dosageInfoField;

        private string certificateKeeperNameField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormPositionTradeNameManufacturerInfo manufacturerInfoField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormPositionTradeNamePackagingsInfo packagingsInfoField;

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormPositionTradeNameTradeInfo tradeInfo {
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
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormPositionTradeNameDosageFormInfo dosageFormInfo {
            get {
                return this.dosageFormInfoField;
            }
            set {
                this.dosageFormInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormPositionTradeNameDosageInfo dosageInfo {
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
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormPositionTradeNameManufacturerInfo manufacturerInfo {
            get {
                return this.manufacturerInfoField;
            }
            set {
                this.manufacturerInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormPositionTradeNamePackagingsInfo packagingsInfo {
            get {
                return this.packagingsInfoField;
            }
            set {
                this.packagingsInfoField = value;
            }
        }
    }
}
