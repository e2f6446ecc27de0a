namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeName {
        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeNameTradeInfo tradeInfoField;

        private string drugCodeField;

        private string positionTradeNameExternalCodeField;

        private string certificateNumberField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeNameDosageInfo dosageInfoField;

        private string certificateKeeperNameField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeNameMedicamentalFormInfo medicamentalFormInfoField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeNameManufacturerInfo manufacturerInfoField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeNamePackagingsInfo packagingsInfoField;

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeNameTradeInfo tradeInfo {
            get {
                return this.tradeInfoField;
            }
            set {
                this.tradeInfoField = value;
            }
        }

        /// <remarks/>
        public string drugCode {
            get {
                return this.drugCodeField;
            }
            set {
                this.drugCodeField = value;
            }
        }

        /// <remarks/>
        public string positionTradeNameExternalCode {
            get {
                return this.positionTradeNameExternalCodeField;
            }
            set {
                this.positionTradeNameExternalCodeField = value;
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
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeNameDosageInfo dosageInfo {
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
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeNameMedicamentalFormInfo medicamentalFormInfo {
            get {
                return this.medicamentalFormInfoField;
            }
            set {
                this.medicamentalFormInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeNameManufacturerInfo manufacturerInfo {
            get {
                return this.manufacturerInfoField;
            }
            set {
                this.manufacturerInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeNamePackagingsInfo packagingsInfo {
            get {
                return this.packagingsInfoField;
            }
            set {
                this.packagingsInfoField = value;
            }
        }

    }
}
