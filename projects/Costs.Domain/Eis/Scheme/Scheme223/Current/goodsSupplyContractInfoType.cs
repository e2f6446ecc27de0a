using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Diagnostics;
using System.ComponentModel;
using System.CodeDom.Compiler;

namespace Costs.Eis.Scheme.Scheme223.Current {
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.33440")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public class goodsSupplyContractInfoType {
        private contractAccountContractInfo contractInfoField;
        private bool notPlacementPurchaseField;
        private bool notPlacementPurchaseFieldSpecified;
        private contractAcceptanceDocType1[] contractAcceptanceDocField;
        private costVolumesType costVolumesField;
        private objectPurchaseType typeObjectPurchaseField;
        private bool typeObjectPurchaseFieldSpecified;

        public contractAccountContractInfo contractInfo {
            get {
                return this.contractInfoField;
            }
            set {
                this.contractInfoField = value;
            }
        }

        public bool notPlacementPurchase {
            get {
                return this.notPlacementPurchaseField;
            }
            set {
                this.notPlacementPurchaseField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool notPlacementPurchaseSpecified {
            get {
                return this.notPlacementPurchaseFieldSpecified;
            }
            set {
                this.notPlacementPurchaseFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement("contractAcceptanceDoc")]
        public contractAcceptanceDocType1[] contractAcceptanceDoc {
            get {
                return this.contractAcceptanceDocField;
            }
            set {
                this.contractAcceptanceDocField = value;
            }
        }

        public costVolumesType costVolumes {
            get {
                return this.costVolumesField;
            }
            set {
                this.costVolumesField = value;
            }
        }

        public objectPurchaseType typeObjectPurchase {
            get {
                return this.typeObjectPurchaseField;
            }
            set {
                this.typeObjectPurchaseField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool typeObjectPurchaseSpecified {
            get {
                return this.typeObjectPurchaseFieldSpecified;
            }
            set {
                this.typeObjectPurchaseFieldSpecified = value;
            }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.33440")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(TypeName = "contractAcceptanceDocType", Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public class contractAcceptanceDocType1 {
        private string guidField;
        private string completingRegNumField;
        private long positionOrdinalField;
        private long docOrdinalField;

        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }

        public string completingRegNum {
            get {
                return this.completingRegNumField;
            }
            set {
                this.completingRegNumField = value;
            }
        }

        public long positionOrdinal {
            get {
                return this.positionOrdinalField;
            }
            set {
                this.positionOrdinalField = value;
            }
        }

        public long docOrdinal {
            get {
                return this.docOrdinalField;
            }
            set {
                this.docOrdinalField = value;
            }
        }
    }
}
