using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.ComponentModel;

namespace Costs.Eis.Scheme.Fz44
{
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiCommissionType
    {
        private int regNumberField;

        private string commissionNameField;

        private zfcs_nsiCommissionTypeCommissionMember[] commissionMembersField;

        private zfcs_organizationRef ownerField;

        private bool competentField;

        private string addInfoField;

        private bool actualField;

        public int regNumber
        {
            get
            {
                return regNumberField;
            }
            set
            {
                regNumberField = value;
            }
        }

        public string commissionName
        {
            get
            {
                return commissionNameField;
            }
            set
            {
                commissionNameField = value;
            }
        }

        [XmlArrayItem("commissionMember", IsNullable = false)]
        public zfcs_nsiCommissionTypeCommissionMember[] commissionMembers
        {
            get
            {
                return commissionMembersField;
            }
            set
            {
                commissionMembersField = value;
            }
        }

        public zfcs_organizationRef owner
        {
            get
            {
                return ownerField;
            }
            set
            {
                ownerField = value;
            }
        }

        public bool competent
        {
            get
            {
                return competentField;
            }
            set
            {
                competentField = value;
            }
        }

        public string addInfo
        {
            get
            {
                return addInfoField;
            }
            set
            {
                addInfoField = value;
            }
        }

        public bool actual
        {
            get
            {
                return actualField;
            }
            set
            {
                actualField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiCommissionTypeCommissionMember : zfcs_contactPersonType
    {
        private long idField;

        private zfcs_nsiCommissionRoleType[] roleField;

        public long id
        {
            get
            {
                return idField;
            }
            set
            {
                idField = value;
            }
        }

        [XmlElement("role")]
        public zfcs_nsiCommissionRoleType[] role
        {
            get
            {
                return roleField;
            }
            set
            {
                roleField = value;
            }
        }
    }
}
