using System.Linq;

namespace Costs.Eis.Scheme.Fz44 {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notificationOKOUType : zfcs_purchaseNotificationType, IИзвещениеFcs, ICustomerRegnumsProvider, IPurchaseResponsibleFcs, IМноголотовоеИзвещение, System.ICloneable {
        
        private zfcs_releasePurchaseDocumentationType purchaseDocumentationField;

        private zfcs_purchaseProcedureOKOUType procedureInfoField;

        private zfcs_notificationOKOUTypeLot[] lotsField;

        private zfcs_attachmentType[] attachmentsField;
        
        private zfcs_notificationModificationType modificationField;
        public int? ЧислоЛотов => this.lots?.Length;

        public object Clone() => this.MemberwiseClone();

        public System.Collections.Generic.IEnumerable<string> CustomerRegnums {
            get {
				return this.lots
						?.SelectMany(lot => lot.customerRequirements
							.Select(r => r.customer?.regNum));
			}
        }

        public string regNum => this.purchaseResponsible?.responsibleOrg?.regNum;

        public zfcs_responsibleRoleType responsibleRole => this.purchaseResponsible?.responsibleRole ?? zfcs_responsibleRoleType.CU;

        public zfcs_releasePurchaseDocumentationType purchaseDocumentation {
            get {
                return this.purchaseDocumentationField;
            }
            set {
                this.purchaseDocumentationField = value;
            }
        }
        
        public zfcs_purchaseProcedureOKOUType procedureInfo {
            get {
                return this.procedureInfoField;
            }
            set {
                this.procedureInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("lot", IsNullable=false)]
        public zfcs_notificationOKOUTypeLot[] lots {
            get {
                return this.lotsField;
            }
            set {
                this.lotsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_attachmentType[] attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
        
        public zfcs_notificationModificationType modification {
            get {
                return this.modificationField;
            }
            set {
                this.modificationField = value;
            }
        }
    }
}
