namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public class singleSupplierOutsideType {
        
        private commonCPWithRevisionInfoType commonInfoField;
        
        private foundationContractProjectOutsideInfoType foundationInfoField;
        
        private participantContractProjectInfoType participantInfoField;
        
        private contractProjectOutsideInfoType contractInfoField;

		public commonCPWithRevisionInfoType commonInfo {
			get {
				return this.commonInfoField;
			}
			set {
				this.commonInfoField = value;
			}
		}

		public foundationContractProjectOutsideInfoType foundationInfo {
			get {
				return this.foundationInfoField;
			}
			set {
				this.foundationInfoField = value;
			}
		}

		public participantContractProjectInfoType participantInfo {
			get {
				return this.participantInfoField;
			}
			set {
				this.participantInfoField = value;
			}
		}

		public contractProjectOutsideInfoType contractInfo {
			get {
				return this.contractInfoField;
			}
			set {
				this.contractInfoField = value;
			}
		}
	}
}
