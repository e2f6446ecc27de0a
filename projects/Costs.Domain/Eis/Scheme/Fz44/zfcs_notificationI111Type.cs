namespace Costs.Eis.Scheme.Fz44 {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notificationI111Type : zfcs_purchaseNotification111Type, IИзвещениеFcs, ICustomerRegnumsProvider, IPurchaseResponsibleFcs, IМноголотовоеИзвещение, System.ICloneable {
        
        private zfcs_notificationI111TypeProcedureInfo procedureInfoField;

        private zfcs_lotI111Type[] lotsField;

        private zfcs_attachmentType[] attachmentsField;
        
        private zfcs_notificationModification111Type modificationField;

        private string particularsActProcurementField;

        private bool revisionRequisitesPO2018Field;

        private bool revisionRequisitesPO2018FieldSpecified;

        private bool isAntiCompetitiveAgreementField;

        private bool isAntiCompetitiveAgreementFieldSpecified;

        private zfcs_notificationI111TypeServiceSigns serviceSignsField;
        public int? ЧислоЛотов => this.lots?.Length;

        public object Clone() => this.MemberwiseClone();

        public System.Collections.Generic.IEnumerable<string> CustomerRegnums {
			get { return System.Linq.Enumerable.Empty<string>(); }
		}

		public string regNum => this.purchaseResponsible?.responsibleOrg?.regNum;

		public zfcs_responsibleRoleType responsibleRole => this.purchaseResponsible?.responsibleRole ?? zfcs_responsibleRoleType.CU;

		public zfcs_notificationI111Type() {
            this.revisionRequisitesPO2018Field = true;
        }
        
        public zfcs_notificationI111TypeProcedureInfo procedureInfo {
            get {
                return this.procedureInfoField;
            }
            set {
                this.procedureInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("lot", IsNullable=false)]
        public zfcs_lotI111Type[] lots {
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
        
        public zfcs_notificationModification111Type modification {
            get {
                return this.modificationField;
            }
            set {
                this.modificationField = value;
            }
        }

        public string particularsActProcurement {
            get {
                return this.particularsActProcurementField;
            }
            set {
                this.particularsActProcurementField = value;
            }
        }

        public bool revisionRequisitesPO2018 {
            get {
                return this.revisionRequisitesPO2018Field;
            }
            set {
                this.revisionRequisitesPO2018Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revisionRequisitesPO2018Specified {
            get {
                return this.revisionRequisitesPO2018FieldSpecified;
            }
            set {
                this.revisionRequisitesPO2018FieldSpecified = value;
            }
        }

        public bool isAntiCompetitiveAgreement {
            get {
                return this.isAntiCompetitiveAgreementField;
            }
            set {
                this.isAntiCompetitiveAgreementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAntiCompetitiveAgreementSpecified {
            get {
                return this.isAntiCompetitiveAgreementFieldSpecified;
            }
            set {
                this.isAntiCompetitiveAgreementFieldSpecified = value;
            }
        }

        public zfcs_notificationI111TypeServiceSigns serviceSigns {
            get {
                return this.serviceSignsField;
            }
            set {
                this.serviceSignsField = value;
            }
        }
    }
}
