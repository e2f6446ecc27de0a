namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class drugInfoUsingTextFormType {
        private drugInfoUsingTextFormTypeOKPD2 OKPD2Field;

        private bool basicUnitSpecifiedField;

        private bool basicUnitField;

        private drugInfoUsingTextFormTypeDosageInfo dosageInfoField;

        private drugInfoUsingTextFormTypeTradeInfo tradeInfoField;

        private drugInfoUsingTextFormTypeMNNInfo MNNInfoField;

        private drugInfoUsingTextFormTypeMedicamentalFormInfo medicamentalFormInfoField;

        private drugInfoUsingTextFormTypePackagingInfo packagingInfoField;

        private drugInfoUsingTextFormTypeManualUserOKEI manualUserOKEIField;

        private bool sidSpecifiedField;

        private long sidField;

        private string externalSidField;

        /// <remarks/>
        public drugInfoUsingTextFormTypeOKPD2 OKPD2 {
            get {
                return this.OKPD2Field;
            }
            set {
                this.OKPD2Field = value;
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
        public drugInfoUsingTextFormTypeDosageInfo dosageInfo {
            get {
                return this.dosageInfoField;
            }
            set {
                this.dosageInfoField = value;
            }
        }

        /// <remarks/>
        public drugInfoUsingTextFormTypeTradeInfo tradeInfo {
            get {
                return this.tradeInfoField;
            }
            set {
                this.tradeInfoField = value;
            }
        }

        /// <remarks/>
        public drugInfoUsingTextFormTypeMNNInfo MNNInfo {
            get {
                return this.MNNInfoField;
            }
            set {
                this.MNNInfoField = value;
            }
        }

        /// <remarks/>
        public drugInfoUsingTextFormTypeMedicamentalFormInfo medicamentalFormInfo {
            get {
                return this.medicamentalFormInfoField;
            }
            set {
                this.medicamentalFormInfoField = value;
            }
        }

        /// <remarks/>
        public drugInfoUsingTextFormTypePackagingInfo packagingInfo {
            get {
                return this.packagingInfoField;
            }
            set {
                this.packagingInfoField = value;
            }
        }

        /// <remarks/>
        public drugInfoUsingTextFormTypeManualUserOKEI manualUserOKEI {
            get {
                return this.manualUserOKEIField;
            }
            set {
                this.manualUserOKEIField = value;
            }
        }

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

    }
}
