using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
namespace Costs.Eis.Scheme.Fz44 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingTextFormTradeNameInfo {
        
        private long sidField;
        
        private bool sidFieldSpecified;
        
        private long notificationSidField;
        
        private drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingTextFormTradeNameInfoTradeInfo tradeInfoField;
        
        private string certificateNumberField;
        
        private string certificateKeeperNameField;
        
        private drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingTextFormTradeNameInfoMedicamentalFormInfo medicamentalFormInfoField;
        
        private drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingTextFormTradeNameInfoDosageInfo dosageInfoField;
        
        private drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingTextFormTradeNameInfoPackagingInfo packagingInfoField;
        
        private decimal consumerDrugQuantityField;
        
        private bool consumerDrugQuantityFieldSpecified;
        
        private decimal consumerPackagingQuantityField;
        
        private bool consumerPackagingQuantityFieldSpecified;
        
        private OKSMRef manufacturerOKSMInfoField;
        
        private string manufacturerNameField;
        
        private drugChangeInfoType drugChangeInfoField;
        
        private registrationNumbersInfoTypeRegistrationNumberInfo[] registrationNumbersInfoField;
        
        public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sidSpecified {
            get {
                return this.sidFieldSpecified;
            }
            set {
                this.sidFieldSpecified = value;
            }
        }
        
        public long notificationSid {
            get {
                return this.notificationSidField;
            }
            set {
                this.notificationSidField = value;
            }
        }
        
        public drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingTextFormTradeNameInfoTradeInfo tradeInfo {
            get {
                return this.tradeInfoField;
            }
            set {
                this.tradeInfoField = value;
            }
        }
        
        public string certificateNumber {
            get {
                return this.certificateNumberField;
            }
            set {
                this.certificateNumberField = value;
            }
        }
        
        public string certificateKeeperName {
            get {
                return this.certificateKeeperNameField;
            }
            set {
                this.certificateKeeperNameField = value;
            }
        }
        
        public drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingTextFormTradeNameInfoMedicamentalFormInfo medicamentalFormInfo {
            get {
                return this.medicamentalFormInfoField;
            }
            set {
                this.medicamentalFormInfoField = value;
            }
        }
        
        public drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingTextFormTradeNameInfoDosageInfo dosageInfo {
            get {
                return this.dosageInfoField;
            }
            set {
                this.dosageInfoField = value;
            }
        }
        
        public drugProductInfoFinalProtocolTypeMNNInfoUsingReferenceInfoTradeNamesInfoUsingTextFormTradeNameInfoPackagingInfo packagingInfo {
            get {
                return this.packagingInfoField;
            }
            set {
                this.packagingInfoField = value;
            }
        }
        
        public decimal consumerDrugQuantity {
            get {
                return this.consumerDrugQuantityField;
            }
            set {
                this.consumerDrugQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consumerDrugQuantitySpecified {
            get {
                return this.consumerDrugQuantityFieldSpecified;
            }
            set {
                this.consumerDrugQuantityFieldSpecified = value;
            }
        }
        
        public decimal consumerPackagingQuantity {
            get {
                return this.consumerPackagingQuantityField;
            }
            set {
                this.consumerPackagingQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consumerPackagingQuantitySpecified {
            get {
                return this.consumerPackagingQuantityFieldSpecified;
            }
            set {
                this.consumerPackagingQuantityFieldSpecified = value;
            }
        }
        
        public OKSMRef manufacturerOKSMInfo {
            get {
                return this.manufacturerOKSMInfoField;
            }
            set {
                this.manufacturerOKSMInfoField = value;
            }
        }
        
        public string manufacturerName {
            get {
                return this.manufacturerNameField;
            }
            set {
                this.manufacturerNameField = value;
            }
        }
        
        public drugChangeInfoType drugChangeInfo {
            get {
                return this.drugChangeInfoField;
            }
            set {
                this.drugChangeInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("registrationNumberInfo", Namespace="http://zakupki.gov.ru/oos/common/1", IsNullable=false)]
        public registrationNumbersInfoTypeRegistrationNumberInfo[] registrationNumbersInfo {
            get {
                return this.registrationNumbersInfoField;
            }
            set {
                this.registrationNumbersInfoField = value;
            }
        }
    }
}
