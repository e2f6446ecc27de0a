using System.Xml.Serialization;
#pragma warning disable 1591

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/detachedRights/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://zakupki.gov.ru/223fz/detachedRights/1", IsNullable=false)]
    public partial class detachedRights {
        
        private customerInfo2Type agencyField;
        
        private detachedRightsPurchasePlacing purchasePlacingField;
        
        private bool purchasePlacingFieldSpecified;
        
        /// <remarks/>
        public customerInfo2Type agency {
            get {
                return this.agencyField;
            }
            set {
                this.agencyField = value;
            }
        }
        
        /// <remarks/>
        public detachedRightsPurchasePlacing purchasePlacing {
            get {
                return this.purchasePlacingField;
            }
            set {
                this.purchasePlacingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchasePlacingSpecified {
            get {
                return this.purchasePlacingFieldSpecified;
            }
            set {
                this.purchasePlacingFieldSpecified = value;
            }
        }
    }
}
#pragma warning restore 1591
