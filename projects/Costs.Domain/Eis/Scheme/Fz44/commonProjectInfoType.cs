namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public class commonProjectInfoType {
        
        private object itemField;
        
		[System.Xml.Serialization.XmlElementAttribute("additionalAgreement", typeof(additionalAgreementType))]
		[System.Xml.Serialization.XmlElementAttribute("competitiveProcedure", typeof(competitiveProcedureType))]
		[System.Xml.Serialization.XmlElementAttribute("contract", typeof(contractType2))]
		[System.Xml.Serialization.XmlElementAttribute("singleSupplier", typeof(singleSupplierType))]
		[System.Xml.Serialization.XmlElementAttribute("singleSupplierOutside", typeof(singleSupplierOutsideType))]
		[System.Xml.Serialization.XmlElementAttribute("termination", typeof(terminationType))]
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
