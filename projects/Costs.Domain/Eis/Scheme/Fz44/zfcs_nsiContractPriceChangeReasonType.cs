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
    public class zfcs_nsiContractPriceChangeReasonType
    {
        private long idField;

        private string nameField;

        private zfcs_subsystemTypeEnum subsystemTypeField;

        private bool actualField;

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

        public string name
        {
            get
            {
                return nameField;
            }
            set
            {
                nameField = value;
            }
        }

        public zfcs_subsystemTypeEnum subsystemType
        {
            get
            {
                return subsystemTypeField;
            }
            set
            {
                subsystemTypeField = value;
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
}
