#pragma warning disable 1591

namespace Costs.Eis.Scheme.Fz44 {
    using System.Linq;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/common/1")]
    public class purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfo {
        
        private long sidField;
        
        private bool sidFieldSpecified;
        
        private string externalSidField;
        
        private object itemField;
        
        private string nameField;
        
        private bool isZNVLPField;
        
        private bool isZNVLPFieldSpecified;
        
        private bool isNarcoticField;
        
        private bool isNarcoticFieldSpecified;
        
        private object[] itemsField;
        
        private ItemsChoiceType20[] itemsElementNameField;
        
        private restrictionsInfoType restrictionsInfoField;
        
        public purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoDrugQuantityCustomersInfo drugQuantityCustomersInfo {
            get {
                return Mirivex.Clr.Maybe.WithEnumerable(this.Items)
                    .OfType<purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoDrugQuantityCustomersInfo>()
                    .FirstOrDefault();
            }
        }

        public purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoQuantityUndefined quantityUndefined {
            get {
                return Mirivex.Clr.Maybe.WithEnumerable(this.Items)
                    .OfType<purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoQuantityUndefined>()
                    .FirstOrDefault();
            }
        }

        public string positionPrice {
            get {
                var count = Mirivex.Clr.Maybe.WithEnumerable(this.Items).Count();
                for (var i = 0; i < count; i++) {
                    if (this.ItemsElementName[i] == ItemsChoiceType20.positionPrice) {
                        return (string)this.Items[i];
                    }
                }
                return null;
            }
        }

        public string pricePerUnit {
            get {
                var count = Mirivex.Clr.Maybe.WithEnumerable(this.Items).Count();
                for (int i = 0; i < count; i++) {
                    if (this.ItemsElementName[i] == ItemsChoiceType20.pricePerUnit) {
                        return (string)this.Items[i];
                    }
                }
                return null;
            }
        }
        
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
        
        public string externalSid {
            get {
                return this.externalSidField;
            }
            set {
                this.externalSidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("objectInfoUsingReferenceInfo", typeof(purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfo))]
        [System.Xml.Serialization.XmlElementAttribute("objectInfoUsingTextForm", typeof(purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextForm))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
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
        
        public bool isNarcotic {
            get {
                return this.isNarcoticField;
            }
            set {
                this.isNarcoticField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isNarcoticSpecified {
            get {
                return this.isNarcoticFieldSpecified;
            }
            set {
                this.isNarcoticFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("drugQuantityCustomersInfo", typeof(purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoDrugQuantityCustomersInfo))]
        [System.Xml.Serialization.XmlElementAttribute("positionPrice", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("pricePerUnit", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("quantityUndefined", typeof(purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoQuantityUndefined))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType20[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        public restrictionsInfoType restrictionsInfo {
            get {
                return this.restrictionsInfoField;
            }
            set {
                this.restrictionsInfoField = value;
            }
        }
    }
}
#pragma warning restore 1591
