namespace Costs.Eis.Scheme.Fz44 {
    using System.Linq;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfo {
        
        private object itemField;
        
        private bool isZNVLPField;
        
        private bool isZNVLPFieldSpecified;
        
        private object[] itemsField;
        
        private ItemsChoiceType9[] itemsElementNameField;
        
        public zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoDrugQuantityCustomersInfo drugQuantityCustomersInfo {
            get {
                for (var i = 0; i < Mirivex.Clr.Maybe.WithEnumerable(Items).Count(); i++)
                {
                    if (this.ItemsElementName[i] == ItemsChoiceType9.drugQuantityCustomersInfo)
                    {
                        return (zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoDrugQuantityCustomersInfo)this.Items[i];
                    }
                }
                return null;
            }
        }

        public string positionPrice {
            get {
                var count = Mirivex.Clr.Maybe.WithEnumerable(this.Items).Count();
                for (var i = 0; i < count; i++) {
                    if (this.ItemsElementName[i] == ItemsChoiceType9.positionPrice) {
                        return (string)this.Items[i];
                    }
                }
                return null;
            }
        }

        public string pricePerUnit {
            get {
                var count = Mirivex.Clr.Maybe.WithEnumerable(this.Items).Count();
                for (var i = 0; i < count; i++) {
                    if (this.ItemsElementName[i] == ItemsChoiceType9.pricePerUnit) {
                        return (string)this.Items[i];
                    }
                }
                return null;
            }
        }

        public zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoQuantityUndefined quantityUndefined {
            get {
                var count = Mirivex.Clr.Maybe.WithEnumerable(this.Items).Count();
                for (var i = 0; i < count; i++) {
                    if (this.ItemsElementName[i] == ItemsChoiceType9.quantityUndefined) {
                        return (zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoQuantityUndefined)this.Items[i];
                    }
                }
                return null;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("objectInfoUsingReferenceInfo", typeof(zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfo))]
        [System.Xml.Serialization.XmlElementAttribute("objectInfoUsingTextForm", typeof(zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextForm))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("drugQuantityCustomersInfo", typeof(zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoDrugQuantityCustomersInfo))]
        [System.Xml.Serialization.XmlElementAttribute("positionPrice", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("pricePerUnit", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("quantityUndefined", typeof(zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoQuantityUndefined))]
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
        public ItemsChoiceType9[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
}
