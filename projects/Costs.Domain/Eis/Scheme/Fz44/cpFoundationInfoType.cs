namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;


	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/CPtypes/1")]
	public class cpFoundationInfoType {

		private string purchaseNumberField;

		private object itemField;

		private placingWayRef placingWayField;

		private string purchaseCodeField;

		private tenderPlanCommonInfoType tenderPlan2020InfoField;

		private reasonRef reasonField;

		private cpFoundationInfoTypeProtocolInfo protocolInfoField;

		public string purchaseNumber {
			get {
				return this.purchaseNumberField;
			}
			set {
				this.purchaseNumberField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("EM", typeof(EMRef))]
		[System.Xml.Serialization.XmlElementAttribute("ETP", typeof(ETPRef))]
		public object Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
			}
		}

		public placingWayRef placingWay {
			get {
				return this.placingWayField;
			}
			set {
				this.placingWayField = value;
			}
		}

		public string purchaseCode {
			get {
				return this.purchaseCodeField;
			}
			set {
				this.purchaseCodeField = value;
			}
		}

		public tenderPlanCommonInfoType tenderPlan2020Info {
			get {
				return this.tenderPlan2020InfoField;
			}
			set {
				this.tenderPlan2020InfoField = value;
			}
		}

		public reasonRef reason {
			get {
				return this.reasonField;
			}
			set {
				this.reasonField = value;
			}
		}

		public cpFoundationInfoTypeProtocolInfo protocolInfo {
			get {
				return this.protocolInfoField;
			}
			set {
				this.protocolInfoField = value;
			}
		}
	}
}
