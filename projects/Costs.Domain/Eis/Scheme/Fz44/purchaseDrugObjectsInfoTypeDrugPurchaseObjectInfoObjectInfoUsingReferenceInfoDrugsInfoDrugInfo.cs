namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfo {
        private bool sidSpecifiedField;

        private long sidField;

        private string externalSidField;

        private purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfoMNNInfo MNNInfoField;

        private bool drugQuantitySpecifiedField;

        private decimal drugQuantityField;

        private purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfoOKPD2 OKPD2Field;

        private purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfoDosageInfo dosageInfoField;

        private purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfoManualUserOKEI manualUserOKEIField;

        private purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfoMedicamentalFormInfo medicamentalFormInfoField;

        private purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfoPackagingInfo packagingInfoField;

        private drugInfoTypeTradeInfo[] tradeInfoField;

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
        public purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfoMNNInfo MNNInfo {
            get {
                return this.MNNInfoField;
            }
            set {
                this.MNNInfoField = value;
            }
        }

        /// <remarks/>
        public bool drugQuantitySpecified {
            get {
                return this.drugQuantitySpecifiedField;
            }
            set {
                this.drugQuantitySpecifiedField = value;
            }
        }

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
        public purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfoOKPD2 OKPD2 {
            get {
                return this.OKPD2Field;
            }
            set {
                this.OKPD2Field = value;
            }
        }

        /// <remarks/>
        public purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfoDosageInfo dosageInfo {
            get {
                return this.dosageInfoField;
            }
            set {
                this.dosageInfoField = value;
            }
        }

        /// <remarks/>
        public purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfoManualUserOKEI manualUserOKEI {
            get {
                return this.manualUserOKEIField;
            }
            set {
                this.manualUserOKEIField = value;
            }
        }

        /// <remarks/>
        public purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfoMedicamentalFormInfo medicamentalFormInfo {
            get {
                return this.medicamentalFormInfoField;
            }
            set {
                this.medicamentalFormInfoField = value;
            }
        }

        /// <remarks/>
        public purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfoPackagingInfo packagingInfo {
            get {
                return this.packagingInfoField;
            }
            set {
                this.packagingInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tradeInfo")]
        public drugInfoTypeTradeInfo[] tradeInfo {
            get {
                return this.tradeInfoField;
            }
            set {
                this.tradeInfoField = value;
            }
        }

    }
}
