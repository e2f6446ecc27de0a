namespace Costs.Eis.Scheme.Fz44 {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notificationISOType : zfcs_purchaseNotificationISType, IИзвещениеFcs, ICustomerRegnumsProvider, IPurchaseResponsibleFcs {
        
        private zfcs_notificationISOTypeProcedureInfo procedureInfoField;

        private zfcs_lotISType lotField;

        private zfcs_attachmentType[] attachmentsField;
        
        private zfcs_notificationModificationType modificationField;
        public System.Collections.Generic.IEnumerable<string> CustomerRegnums {
            get { return System.Linq.Enumerable.Empty<string>(); }
        }

        public string regNum => this.purchaseResponsible?.responsibleOrg?.regNum;

        public zfcs_responsibleRoleType responsibleRole => this.purchaseResponsible?.responsibleRole ?? zfcs_responsibleRoleType.CU;

        public zfcs_notificationISOTypeProcedureInfo procedureInfo {
            get {
                return this.procedureInfoField;
            }
            set {
                this.procedureInfoField = value;
            }
        }
        
        public zfcs_lotISType lot {
            get {
                return this.lotField;
            }
            set {
                this.lotField = value;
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
