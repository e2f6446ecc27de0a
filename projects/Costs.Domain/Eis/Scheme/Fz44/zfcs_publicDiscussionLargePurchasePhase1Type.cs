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
  [XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
  public class zfcs_publicDiscussionLargePurchasePhase1Type
  {
    private zfcs_publicDiscussionLargePurchasePhase1TypeCommonInfo commonInfoField;

    private zfcs_publicDiscussionPhase1Type phase1Field;

    private zfcs_publicDiscussionLargePurchasePhase1TypeAttachment[] attachmentsField;

    private zfcs_printFormType printFormField;

    private zfcs_extPrintFormType extPrintFormField;

    private schemeVersionType schemeVersionField;

    public zfcs_publicDiscussionLargePurchasePhase1TypeCommonInfo commonInfo
    {
      get { return commonInfoField; }
      set { commonInfoField = value; }
    }

    public zfcs_publicDiscussionPhase1Type phase1
    {
      get { return phase1Field; }
      set { phase1Field = value; }
    }

    [XmlArrayItem("attachment", IsNullable = false)]
    public zfcs_publicDiscussionLargePurchasePhase1TypeAttachment[] attachments
    {
      get { return attachmentsField; }
      set { attachmentsField = value; }
    }

    public zfcs_printFormType printForm
    {
      get { return printFormField; }
      set { printFormField = value; }
    }

    public zfcs_extPrintFormType extPrintForm
    {
      get { return extPrintFormField; }
      set { extPrintFormField = value; }
    }

    [XmlAttribute]
    public schemeVersionType schemeVersion
    {
      get { return schemeVersionField; }
      set { schemeVersionField = value; }
    }
  }
}
