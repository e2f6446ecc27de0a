namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class electronicContractCRKTypeContractSubjectInfoSpecializationInfo {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("constructionWorksInfo", typeof(electronicContractCRKTypeContractSubjectInfoSpecializationInfoConstructionWorksInfo))]
        [System.Xml.Serialization.XmlElementAttribute("drugPurchaseInfo", typeof(electronicContractCRKTypeContractSubjectInfoSpecializationInfoDrugPurchaseInfo))]
        [System.Xml.Serialization.XmlElementAttribute("residentialPremisesPurchaseInfo", typeof(electronicContractCRKTypeContractSubjectInfoSpecializationInfoResidentialPremisesPurchaseInfo))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
