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
    public class zfcs_nsiBankGuaranteeRefusalReasonType
    {
        private long idField;

        private bool idFieldSpecified;

        private string textCodeField;

        private string nameField;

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

        [XmlIgnore]
        public bool idSpecified
        {
            get
            {
                return idFieldSpecified;
            }
            set
            {
                idFieldSpecified = value;
            }
        }

        public string textCode
        {
            get
            {
                return textCodeField;
            }
            set
            {
                textCodeField = value;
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
