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
  public class zfcs_publicDiscussionPhase1TypeChangeType
  {
    private object itemField;

    [XmlElement("changeCondition", typeof(bool))]
    [XmlElement("protocolPlacement", typeof(zfcs_publicDiscussionProtocolType))]
    public object Item
    {
      get { return itemField; }
      set { itemField = value; }
    }
  }
}
