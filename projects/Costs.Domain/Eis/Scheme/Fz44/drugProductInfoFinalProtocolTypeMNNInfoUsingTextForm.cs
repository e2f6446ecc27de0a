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
    public class drugProductInfoFinalProtocolTypeMNNInfoUsingTextForm {
        
        private long notificationSidField;
        
        private drugProductInfoFinalProtocolTypeMNNInfoUsingTextFormMNNInfo mNNInfoField;
        
        private string nameField;
        
        private OKPD2Ref oKPD2InfoField;
        
        private OKEIRef oKEIInfoField;
        
        private drugProductInfoFinalProtocolTypeMNNInfoUsingTextFormMedicamentalFormInfo medicamentalFormInfoField;
        
        private drugProductInfoFinalProtocolTypeMNNInfoUsingTextFormDosageInfo dosageInfoField;
        
        private decimal drugQuantityField;
        
        private bool drugQuantityFieldSpecified;
        
        private VATRateEnum vATRateField;
        
        private bool vATRateFieldSpecified;
        
        private VATRef vATRateInfoField;
        
        private expirationDateCustomFormatType expirationDateCustomFormatInfoField;
        
        private bool isZNVLPField;
        
        private bool isZNVLPFieldSpecified;
        
        private bool basicUnitField;
        
        private bool basicUnitFieldSpecified;
        
        private registrationNumbersInfoTypeRegistrationNumberInfo[] registrationNumbersInfoField;
        
        private drugProductInfoFinalProtocolTypeMNNInfoUsingTextFormTradeNameInfo[] tradeNamesInfoUsingTextFormField;
        
        public drugProductInfoFinalProtocolTypeMNNInfoUsingTextForm() {
            this.basicUnitField = true;
        }
        
        public long notificationSid {
            get {
                return this.notificationSidField;
            }
            set {
                this.notificationSidField = value;
            }
        }
        
        public drugProductInfoFinalProtocolTypeMNNInfoUsingTextFormMNNInfo MNNInfo {
            get {
                return this.mNNInfoField;
            }
            set {
                this.mNNInfoField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public OKPD2Ref OKPD2Info {
            get {
                return this.oKPD2InfoField;
            }
            set {
                this.oKPD2InfoField = value;
            }
        }
        
        public OKEIRef OKEIInfo {
            get {
                return this.oKEIInfoField;
            }
            set {
                this.oKEIInfoField = value;
            }
        }
        
        public drugProductInfoFinalProtocolTypeMNNInfoUsingTextFormMedicamentalFormInfo medicamentalFormInfo {
            get {
                return this.medicamentalFormInfoField;
            }
            set {
                this.medicamentalFormInfoField = value;
            }
        }
        
        public drugProductInfoFinalProtocolTypeMNNInfoUsingTextFormDosageInfo dosageInfo {
            get {
                return this.dosageInfoField;
            }
            set {
                this.dosageInfoField = value;
            }
        }
        
        public decimal drugQuantity {
            get {
                return this.drugQuantityField;
            }
            set {
                this.drugQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool drugQuantitySpecified {
            get {
                return this.drugQuantityFieldSpecified;
            }
            set {
                this.drugQuantityFieldSpecified = value;
            }
        }
        
        public VATRateEnum VATRate {
            get {
                return this.vATRateField;
            }
            set {
                this.vATRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VATRateSpecified {
            get {
                return this.vATRateFieldSpecified;
            }
            set {
                this.vATRateFieldSpecified = value;
            }
        }
        
        public VATRef VATRateInfo {
            get {
                return this.vATRateInfoField;
            }
            set {
                this.vATRateInfoField = value;
            }
        }
        
        public expirationDateCustomFormatType expirationDateCustomFormatInfo {
            get {
                return this.expirationDateCustomFormatInfoField;
            }
            set {
                this.expirationDateCustomFormatInfoField = value;
            }
        }
        
        public bool isZNVLP {
            get {
                return this.isZNVLPField;
            }
            set {
                this.isZNVLPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isZNVLPSpecified {
            get {
                return this.isZNVLPFieldSpecified;
            }
            set {
                this.isZNVLPFieldSpecified = value;
            }
        }
        
        public bool basicUnit {
            get {
                return this.basicUnitField;
            }
            set {
                this.basicUnitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool basicUnitSpecified {
            get {
                return this.basicUnitFieldSpecified;
            }
            set {
                this.basicUnitFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("tradeNameInfo", IsNullable=false)]
        public drugProductInfoFinalProtocolTypeMNNInfoUsingTextFormTradeNameInfo[] tradeNamesInfoUsingTextForm {
            get {
                return this.tradeNamesInfoUsingTextFormField;
            }
            set {
                this.tradeNamesInfoUsingTextFormField = value;
            }
        }
    }
}
