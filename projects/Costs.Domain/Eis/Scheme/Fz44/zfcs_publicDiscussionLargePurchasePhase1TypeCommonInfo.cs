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
  public class zfcs_publicDiscussionLargePurchasePhase1TypeCommonInfo : zfcs_publicDiscussionCommonInfoType
  {
    private string publicDiscussionPhase1NumField;

    public string publicDiscussionPhase1Num
    {
      get { return publicDiscussionPhase1NumField; }
      set { publicDiscussionPhase1NumField = value; }
    }
  }
}
