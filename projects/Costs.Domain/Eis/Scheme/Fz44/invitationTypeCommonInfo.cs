using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class invitationTypeCommonInfo
    {
        private string purchaseNumberField;

        private string docNumberField;

        private System.DateTime directDTField;

        private bool directDTFieldSpecified;

        private System.DateTime plannedSendingDateField;

        private System.DateTime publishDTInEISField;

        private bool publishDTInEISFieldSpecified;

        private closedEPCasesRef closedEPCasesField;

        private placingWayRef placingWayField;

        private ETPRef eTPField;

        private string purchaseObjectInfoField;

        public string purchaseNumber
        {
            get
            {
                return this.purchaseNumberField;
            }
            set
            {
                this.purchaseNumberField = value;
            }
        }

        public string docNumber
        {
            get
            {
                return this.docNumberField;
            }
            set
            {
                this.docNumberField = value;
            }
        }

        public System.DateTime directDT
        {
            get
            {
                return this.directDTField;
            }
            set
            {
                this.directDTField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directDTSpecified
        {
            get
            {
                return this.directDTFieldSpecified;
            }
            set
            {
                this.directDTFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime plannedSendingDate
        {
            get
            {
                return this.plannedSendingDateField;
            }
            set
            {
                this.plannedSendingDateField = value;
            }
        }

        public System.DateTime publishDTInEIS
        {
            get
            {
                return this.publishDTInEISField;
            }
            set
            {
                this.publishDTInEISField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishDTInEISSpecified
        {
            get
            {
                return this.publishDTInEISFieldSpecified;
            }
            set
            {
                this.publishDTInEISFieldSpecified = value;
            }
        }

        public closedEPCasesRef closedEPCases
        {
            get
            {
                return this.closedEPCasesField;
            }
            set
            {
                this.closedEPCasesField = value;
            }
        }

        public placingWayRef placingWay
        {
            get
            {
                return this.placingWayField;
            }
            set
            {
                this.placingWayField = value;
            }
        }

        public ETPRef ETP
        {
            get
            {
                return this.eTPField;
            }
            set
            {
                this.eTPField = value;
            }
        }

        public string purchaseObjectInfo
        {
            get
            {
                return this.purchaseObjectInfoField;
            }
            set
            {
                this.purchaseObjectInfoField = value;
            }
        }
    }
}
