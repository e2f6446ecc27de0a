namespace Costs.Eis.Scheme.Fz44 {
    using System.Linq;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class notificationEZPPFTypeNotificationInfoPurchaseObjectsInfoDrugPurchaseObjectsInfo : purchaseDrugObjectsInfoType {
        
        private object[] itemsField;
        
        private ItemsChoiceType22[] itemsElementNameField;
        
        public attachmentListType medicalCommissionDecision {
            get {
                if (this.Items == null)
                {
                    return null;
                }
                for (var i = 0; i < this.Items.Count(); i++)
                {
                    if (this.ItemsElementName[i] == ItemsChoiceType22.medicalCommissionDecision)
                    {
                        return (attachmentListType)this.Items[i];
                    }
                }
                return null;
            }
        }

        public bool p7Ch2St83Purchase {
            get {
                if (this.Items == null)
                {
                    return false;
                }
                for (var i = 0; i < this.Items.Count(); i++)
                {
                    if (this.ItemsElementName[i] == ItemsChoiceType22.p7Ch2St83Purchase)
                    {
                        return (bool)this.Items[i];
                    }
                }
                return false;
            }
        }

        public bool quantityUndefined {
            get {
                var count = Mirivex.Clr.Maybe.WithEnumerable(this.Items).Count();
                for (var i = 0; i < count; i++) {
                    if (this.ItemsElementName[i] == ItemsChoiceType22.quantityUndefined) {
                        return (bool)this.Items[i];
                    }
                }
                return false;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("medicalCommissionDecision", typeof(attachmentListType))]
        [System.Xml.Serialization.XmlElementAttribute("p7Ch2St83Purchase", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("quantityUndefined", typeof(bool))]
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
        public ItemsChoiceType22[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
}
