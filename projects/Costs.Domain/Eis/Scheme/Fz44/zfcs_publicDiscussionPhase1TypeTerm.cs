using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
  [GeneratedCode("xsd", "4.8.3928.0")]
  [DebuggerStepThrough]
  [Serializable]
  [DesignerCategory("code")]
  [XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
  public class zfcs_publicDiscussionPhase1TypeTerm
  {
    private DateTime startDateField;

    private DateTime endDateField;

    private bool endDateFieldSpecified;

    [XmlElement(DataType = "date")]
    public DateTime startDate
    {
      get { return startDateField; }
      set { startDateField = value; }
    }

    [XmlElement(DataType = "date")]
    public DateTime endDate
    {
      get { return endDateField; }
      set { endDateField = value; }
    }

    [XmlIgnore]
    public bool endDateSpecified
    {
      get { return endDateFieldSpecified; }
      set { endDateFieldSpecified = value; }
    }
  }
}
