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
  public class zfcs_publicDiscussionPhase2SuspensionTypeAttachment : zfcs_attachmentType
  {
    private DateTime placingDateField;

    private bool placingDateFieldSpecified;

    public DateTime placingDate
    {
      get { return placingDateField; }
      set { placingDateField = value; }
    }

    [XmlIgnore]
    public bool placingDateSpecified
    {
      get { return placingDateFieldSpecified; }
      set { placingDateFieldSpecified = value; }
    }
  }
}
