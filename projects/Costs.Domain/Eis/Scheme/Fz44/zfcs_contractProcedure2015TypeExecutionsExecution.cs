using System.Linq;
using JetBrains.Annotations;
using Mirivex.Clr;

namespace Costs.Eis.Scheme.Fz44 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015TypeExecutionsExecution {
        
        private object itemField;
        
        private zfcs_currencyRef currencyField;
        
        private string paidField;
        
        private zfcs_currencyRateContract2015 currencyRateField;
        
        private string paidRURField;
        
        private string paidVATField;
        
        private string paidVATRURField;
        
        private string improperExecutionTextField;
        
        private string productField;
        
        private object[] itemsField;
        
        private string guidEDIField;

        public zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjects quantityDrugContractSubjects {
            get {
                return Mirivex.Clr.Maybe.WithEnumerable(Items).OfType<zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjects>().FirstOrDefault();
            }
        }
        
        public zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjects quantityContractSubjects {
            get {
                return Mirivex.Clr.Maybe.WithEnumerable(Items).OfType<zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjects>().FirstOrDefault();
            }
        }
        
        public zfcs_contractProcedure2015TypeExecutionsExecutionPayDoc payDoc {
            get {
                return Item as zfcs_contractProcedure2015TypeExecutionsExecutionPayDoc;
            }
        }
        
        public zfcs_contractProcedure2015TypeExecutionsExecutionDocExecution docExecution {
            get {
                return Item as zfcs_contractProcedure2015TypeExecutionsExecutionDocExecution;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("docAcceptance", typeof(zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptance))]
        [System.Xml.Serialization.XmlElementAttribute("docExecution", typeof(zfcs_contractProcedure2015TypeExecutionsExecutionDocExecution))]
        [System.Xml.Serialization.XmlElementAttribute("payDoc", typeof(zfcs_contractProcedure2015TypeExecutionsExecutionPayDoc))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public zfcs_currencyRef currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public string paid {
            get {
                return this.paidField;
            }
            set {
                this.paidField = value;
            }
        }
        
        public zfcs_currencyRateContract2015 currencyRate {
            get {
                return this.currencyRateField;
            }
            set {
                this.currencyRateField = value;
            }
        }
        
        public string paidRUR {
            get {
                return this.paidRURField;
            }
            set {
                this.paidRURField = value;
            }
        }
        
        public string paidVAT {
            get {
                return this.paidVATField;
            }
            set {
                this.paidVATField = value;
            }
        }
        
        public string paidVATRUR {
            get {
                return this.paidVATRURField;
            }
            set {
                this.paidVATRURField = value;
            }
        }

        public string improperExecutionText {
            get {
                return this.improperExecutionTextField;
            }
            set {
                this.improperExecutionTextField = value;
            }
        }
        
        public string product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("quantityContractParentSubjects", typeof(zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractParentSubjects))]
        [System.Xml.Serialization.XmlElementAttribute("quantityContractSubjects", typeof(zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjects))]
        [System.Xml.Serialization.XmlElementAttribute("quantityDrugContractSubjects", typeof(zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjects))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        public string guidEDI {
            get {
                return this.guidEDIField;
            }
            set {
                this.guidEDIField = value;
            }
        }
    }
}
