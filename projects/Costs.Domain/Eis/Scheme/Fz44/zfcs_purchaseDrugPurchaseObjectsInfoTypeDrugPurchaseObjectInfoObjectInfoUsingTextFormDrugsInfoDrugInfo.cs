namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfo {
        private decimal drugQuantityField;

        private zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfoManualUserOKEI manualUserOKEIField;

        private zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfoMNNInfo MNNInfoField;

        private zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfoDosageInfo dosageInfoField;

        private bool basicUnitSpecifiedField;

        private bool basicUnitField;

        private zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfoMedicamentalFormInfo medicamentalFormInfoField;

        private zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfoPackagingInfo packagingInfoField;

        private zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfoTradeInfo tradeInfoField;

        /// <remarks/>
        public decimal drugQuantity {
            get {
                return this.drugQuantityField;
            }
            set {
                this.drugQuantityField = value;
            }
        }

        /// <remarks/>
        public zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfoManualUserOKEI manualUserOKEI {
            get {
                return this.manualUserOKEIField;
            }
            set {
                this.manualUserOKEIField = value;
            }
        }

        /// <remarks/>
        public zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfoMNNInfo MNNInfo {
            get {
                return this.MNNInfoField;
            }
            set {
                this.MNNInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfoDosageInfo dosageInfo {
            get {
                return this.dosageInfoField;
            }
            set {
                this.dosageInfoField = value;
            }
        }

        /// <remarks/>
        public bool basicUnitSpecified {
            get {
                return this.basicUnitSpecifiedField;
            }
            set {
                this.basicUnitSpecifiedField = value;
            }
        }

        /// <remarks/>
        public bool basicUnit {
            get {
                return this.basicUnitField;
            }
            set {
                this.basicUnitField = value;
            }
        }

        /// <remarks/>
        public zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfoMedicamentalFormInfo medicamentalFormInfo {
            get {
                return this.medicamentalFormInfoField;
            }
            set {
                this.medicamentalFormInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfoPackagingInfo packagingInfo {
            get {
                return this.packagingInfoField;
            }
            set {
                this.packagingInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfoTradeInfo tradeInfo {
            get {
                return this.tradeInfoField;
            }
            set {
                this.tradeInfoField = value;
            }
        }

    }
}
