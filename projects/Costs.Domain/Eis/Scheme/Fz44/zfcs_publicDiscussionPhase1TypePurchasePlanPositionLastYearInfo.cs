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
  public class zfcs_publicDiscussionPhase1TypePurchasePlanPositionLastYearInfo
  {
    private string purchasePlanPositionNumberField;

    private int lastYearField;

    private bool lastYearFieldSpecified;

    private int startYearField;

    private bool startYearFieldSpecified;

    private int endYearField;

    private bool endYearFieldSpecified;

    public string purchasePlanPositionNumber
    {
      get { return purchasePlanPositionNumberField; }
      set { purchasePlanPositionNumberField = value; }
    }

    public int lastYear
    {
      get { return lastYearField; }
      set { lastYearField = value; }
    }

    [XmlIgnore]
    public bool lastYearSpecified
    {
      get { return lastYearFieldSpecified; }
      set { lastYearFieldSpecified = value; }
    }

    public int startYear
    {
      get { return startYearField; }
      set { startYearField = value; }
    }

    [XmlIgnore]
    public bool startYearSpecified
    {
      get { return startYearFieldSpecified; }
      set { startYearFieldSpecified = value; }
    }

    public int endYear
    {
      get { return endYearField; }
      set { endYearField = value; }
    }

    [XmlIgnore]
    public bool endYearSpecified
    {
      get { return endYearFieldSpecified; }
      set { endYearFieldSpecified = value; }
    }
  }
}
