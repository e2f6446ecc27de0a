namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;
    using System.Linq;
    using System.Collections.Generic;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notificationZPType : zfcs_purchaseNotificationType, IИзвещениеFcs, ICustomerRegnumsProvider, IPurchaseResponsibleFcs
    {
        private zfcs_releasePurchaseDocumentationType purchaseDocumentationField;

        private zfcs_notificationZPTypeProcedureInfo procedureInfoField;

        private zfcs_notificationZPTypeLot lotField;

        private zfcs_attachmentType[] attachmentsField;

        private zfcs_notificationModificationType modificationField;

        public IEnumerable<string> CustomerRegnums => lot?.customerRequirements.Select(r => r.customer?.regNum);

        public string regNum => purchaseResponsible?.responsibleOrg?.regNum;

        public zfcs_responsibleRoleType responsibleRole => purchaseResponsible?.responsibleRole ?? zfcs_responsibleRoleType.CU;

        /// <remarks/>
        public zfcs_releasePurchaseDocumentationType purchaseDocumentation
        {
            get
            {
                return this.purchaseDocumentationField;
            }
            set
            {
                this.purchaseDocumentationField = value;
            }
        }

        /// <remarks/>
        public zfcs_notificationZPTypeProcedureInfo procedureInfo
        {
            get
            {
                return this.procedureInfoField;
            }
            set
            {
                this.procedureInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_notificationZPTypeLot lot
        {
            get
            {
                return this.lotField;
            }
            set
            {
                this.lotField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable = false)]
        public zfcs_attachmentType[] attachments
        {
            get
            {
                return this.attachmentsField;
            }
            set
            {
                this.attachmentsField = value;
            }
        }

        /// <remarks/>
        public zfcs_notificationModificationType modification
        {
            get
            {
                return this.modificationField;
            }
            set
            {
                this.modificationField = value;
            }
        }
    }
}
