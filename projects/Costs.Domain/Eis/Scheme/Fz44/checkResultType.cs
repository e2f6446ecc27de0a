namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public class checkResultType {
        
        private string regNumberField;
        
        private checkResultTypeDocType docTypeField;
        
        private bool docTypeFieldSpecified;
        
        private string docNumberField;
        
        private System.DateTime docDateField;
        
        private bool docDateFieldSpecified;

		public string regNumber {
			get {
				return this.regNumberField;
			}
			set {
				this.regNumberField = value;
			}
		}

		public checkResultTypeDocType docType {
			get {
				return this.docTypeField;
			}
			set {
				this.docTypeField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool docTypeSpecified {
			get {
				return this.docTypeFieldSpecified;
			}
			set {
				this.docTypeFieldSpecified = value;
			}
		}

		public string docNumber {
			get {
				return this.docNumberField;
			}
			set {
				this.docNumberField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
		public System.DateTime docDate {
			get {
				return this.docDateField;
			}
			set {
				this.docDateField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool docDateSpecified {
			get {
				return this.docDateFieldSpecified;
			}
			set {
				this.docDateFieldSpecified = value;
			}
		}
	}
}
