namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public class competitiveProcedureType {
        
        private cpCommonInfoType commonInfoField;
        
        private cpFoundationInfoType foundationInfoField;
        
        private participantContractProjectInfoType participantInfoField;
        
        private cpContractInfoType contractInfoField;
        
        private withFirstPOAttorneyListType powerOfAttorneyField;

		public cpCommonInfoType commonInfo {
			get {
				return this.commonInfoField;
			}
			set {
				this.commonInfoField = value;
			}
		}

		public cpFoundationInfoType foundationInfo {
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

		public cpContractInfoType contractInfo {
			get {
				return this.contractInfoField;
			}
			set {
				this.contractInfoField = value;
			}
		}

		public withFirstPOAttorneyListType powerOfAttorney {
			get {
				return this.powerOfAttorneyField;
			}
			set {
				this.powerOfAttorneyField = value;
			}
		}
	}
}
