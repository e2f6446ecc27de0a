namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextForm {
        private bool sidSpecifiedField;

        private long sidField;

        private string externalSidField;

        private string certificateKeeperNameField;

        private string certificateNumberField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormDosageFormInfo dosageFormInfoField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormTradeInfo tradeInfoField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormDosageInfo dosageInfoField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormManufacturerInfo manufacturerInfoField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormPackagingInfo[] packagingsInfoField;

        private zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormDrugChangeInfo drugChangeInfoField;

        /// <remarks/>
        public bool sidSpecified {
            get {
                return this.sidSpecifiedField;
            }
            set {
                this.sidSpecifiedField = value;
            }
        }

        /// <remarks/>
        public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }

        /// <remarks/>
        public string externalSid {
            get {
                return this.externalSidField;
            }
            set {
                this.externalSidField = value;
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
        public string certificateNumber {
            get {
                return this.certificateNumberField;
            }
            set {
                this.certificateNumberField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormDosageFormInfo dosageFormInfo {
            get {
                return this.dosageFormInfoField;
            }
            set {
                this.dosageFormInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormTradeInfo tradeInfo {
            get {
                return this.tradeInfoField;
            }
            set {
                this.tradeInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormDosageInfo dosageInfo {
            get {
                return this.dosageInfoField;
            }
            set {
                this.dosageInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormManufacturerInfo manufacturerInfo {
            get {
                return this.manufacturerInfoField;
            }
            set {
                this.manufacturerInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("packagingInfo", IsNullable=false)]
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormPackagingInfo[] packagingsInfo {
            get {
                return this.packagingsInfoField;
            }
            set {
                this.packagingsInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormDrugChangeInfo drugChangeInfo {
            get {
                return this.drugChangeInfoField;
            }
            set {
                this.drugChangeInfoField = value;
            }
        }

    }
}
