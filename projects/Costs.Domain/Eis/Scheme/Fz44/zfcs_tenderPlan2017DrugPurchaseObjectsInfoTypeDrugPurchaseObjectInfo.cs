namespace Costs.Eis.Scheme.Fz44 {
    using System.Linq;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_tenderPlan2017DrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfo {
        
        private object itemField;
        
        private bool isZNVLPField;
        
        private bool isZNVLPFieldSpecified;
        
        private object[] itemsField;

        public zfcs_tenderPlan2017FinanceResourcesType drugSumPaymentsInfo {
            get {
                return Mirivex.Clr.Maybe.WithEnumerable(this.Items)
                    .OfType<zfcs_tenderPlan2017FinanceResourcesType>()
                    .FirstOrDefault();
            }
        }

        public string pricePerUnit {
            get {
                return Mirivex.Clr.Maybe.WithEnumerable(this.Items)
                    .OfType<string>()
                    .FirstOrDefault();
            }
        }

        public zfcs_tenderPlan2017DrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoQuantityUndefined quantityUndefined {
            get {
                return Mirivex.Clr.Maybe.WithEnumerable(this.Items)
                    .OfType<zfcs_tenderPlan2017DrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoQuantityUndefined>()
                    .FirstOrDefault();
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("objectInfoUsingReferenceInfo", typeof(zfcs_tenderPlan2017DrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfo))]
        [System.Xml.Serialization.XmlElementAttribute("objectInfoUsingTextForm", typeof(zfcs_tenderPlan2017DrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextForm))]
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
        
        [System.Xml.Serialization.XmlElementAttribute("drugSumPaymentsInfo", typeof(zfcs_tenderPlan2017FinanceResourcesType))]
        [System.Xml.Serialization.XmlElementAttribute("pricePerUnit", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("quantityUndefined", typeof(zfcs_tenderPlan2017DrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoQuantityUndefined))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
