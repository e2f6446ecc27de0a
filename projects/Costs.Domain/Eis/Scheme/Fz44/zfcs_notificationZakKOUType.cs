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
    public class zfcs_notificationZakKOUType : zfcs_purchaseNotificationType, IИзвещениеFcs, ICustomerRegnumsProvider, IPurchaseResponsibleFcs, IМноголотовоеИзвещение, ICloneable
    {
        private zfcs_releasePurchaseDocumentationType purchaseDocumentationField;

        private zfcs_purchaseProcedureOKOUType procedureInfoField;

        private zfcs_lotOKType[] lotsField;

        private zfcs_attachmentType[] attachmentsField;

        private zfcs_notificationModificationType modificationField;

        public int? ЧислоЛотов => lots?.Length;

        public object Clone() => MemberwiseClone();

        public IEnumerable<string> CustomerRegnums => lots?.SelectMany(lot => lot.customerRequirements.Select(r => r.customer?.regNum));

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
        public zfcs_purchaseProcedureOKOUType procedureInfo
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
        [System.Xml.Serialization.XmlArrayItemAttribute("lot", IsNullable = false)]
        public zfcs_lotOKType[] lots
        {
            get
            {
                return this.lotsField;
            }
            set
            {
                this.lotsField = value;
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
