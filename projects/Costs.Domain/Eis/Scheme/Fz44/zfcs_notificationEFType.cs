namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Linq;
    using System;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notificationEFType : zfcs_purchaseNotificationType, IИзвещениеFcs, ICustomerRegnumsProvider, IPurchaseResponsibleFcs {
        
        private zfcs_ETPType eTPField;
        
        private zfcs_notificationEFTypeProcedureInfo procedureInfoField;
        
        private zfcs_notificationEFTypeLot lotField;
        
        private zfcs_attachmentType[] notificationAttachmentsField;
        
        private zfcs_attachmentType[] attachmentsField;
        
        private zfcs_notificationModificationType modificationField;
        
        private zfcs_documentationEAType documentationField;
        
        private zfcs_attachmentType[] projectDocumentationField;

        public IEnumerable<string> CustomerRegnums => lot?.customerRequirements.Select(r => r.customer?.regNum);

        public string regNum => purchaseResponsible?.responsibleOrg?.regNum;

        public zfcs_responsibleRoleType responsibleRole => purchaseResponsible?.responsibleRole ?? zfcs_responsibleRoleType.CU;

        /// <remarks/>
        public zfcs_ETPType ETP {
            get {
                return this.eTPField;
            }
            set {
                this.eTPField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_notificationEFTypeProcedureInfo procedureInfo {
            get {
                return this.procedureInfoField;
            }
            set {
                this.procedureInfoField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_notificationEFTypeLot lot {
            get {
                return this.lotField;
            }
            set {
                this.lotField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_attachmentType[] notificationAttachments {
            get {
                return this.notificationAttachmentsField;
            }
            set {
                this.notificationAttachmentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_attachmentType[] attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_notificationModificationType modification {
            get {
                return this.modificationField;
            }
            set {
                this.modificationField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_documentationEAType documentation {
            get {
                return this.documentationField;
            }
            set {
                this.documentationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_attachmentType[] projectDocumentation {
            get {
                return this.projectDocumentationField;
            }
            set {
                this.projectDocumentationField = value;
            }
        }
    }
}
