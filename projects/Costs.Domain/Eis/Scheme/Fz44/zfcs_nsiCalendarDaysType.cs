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
    public class zfcs_nsiCalendarDaysType
    {
        private DateTime startDateField;

        private DateTime endDateField;

        private zfcs_nsiCalendarDaysTypeDay[] daysField;

        public DateTime startDate
        {
            get
            {
                return startDateField;
            }
            set
            {
                startDateField = value;
            }
        }

        public DateTime endDate
        {
            get
            {
                return endDateField;
            }
            set
            {
                endDateField = value;
            }
        }

        [XmlArrayItem("day", IsNullable = false)]
        public zfcs_nsiCalendarDaysTypeDay[] days
        {
            get
            {
                return daysField;
            }
            set
            {
                daysField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiCalendarDaysTypeDay
    {
        private DateTime dayDateField;

        private zfcs_kladrType[] regionsField;

        private bool isWorkDayField;

        public DateTime dayDate
        {
            get
            {
                return dayDateField;
            }
            set
            {
                dayDateField = value;
            }
        }

        [XmlArrayItem("region", IsNullable = false)]
        public zfcs_kladrType[] regions
        {
            get
            {
                return regionsField;
            }
            set
            {
                regionsField = value;
            }
        }

        public bool isWorkDay
        {
            get
            {
                return isWorkDayField;
            }
            set
            {
                isWorkDayField = value;
            }
        }
    }
}
