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
  public class zfcs_publicDiscussionPhase1TypeHearing
  {
    private DateTime dateField;

    private bool dateFieldSpecified;

    private string placeField;

    public DateTime date
    {
      get { return dateField; }
      set { dateField = value; }
    }

    [XmlIgnore]
    public bool dateSpecified
    {
      get { return dateFieldSpecified; }
      set { dateFieldSpecified = value; }
    }

    public string place
    {
      get { return placeField; }
      set { placeField = value; }
    }
  }
}
