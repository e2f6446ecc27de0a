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
    public class zfcs_notificationZKType : zfcs_purchaseNotificationType, IИзвещениеFcs, ICustomerRegnumsProvider, IPurchaseResponsibleFcs
    {
        private string contractServiceInfoField;

        private zfcs_notificationZKTypeProcedureInfo procedureInfoField;

        private zfcs_notificationZKTypeLot lotField;

        private zfcs_attachmentType[] attachmentsField;

        private zfcs_notificationModificationType modificationField;

        public IEnumerable<string> CustomerRegnums => lot?.customerRequirements.Select(r => r.customer?.regNum);

        public string regNum => purchaseResponsible?.responsibleOrg?.regNum;

        public zfcs_responsibleRoleType responsibleRole => purchaseResponsible?.responsibleRole ?? zfcs_responsibleRoleType.CU;

        /// <remarks/>
        public string contractServiceInfo
        {
            get
            {
                return this.contractServiceInfoField;
            }
            set
            {
                this.contractServiceInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_notificationZKTypeProcedureInfo procedureInfo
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
        public zfcs_notificationZKTypeLot lot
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
