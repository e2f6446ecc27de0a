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
  public class zfcs_publicDiscussionPhase1SuspensionType
  {
    private long idField;

    private bool idFieldSpecified;

    private DateTime docPublishDateField;

    private bool docPublishDateFieldSpecified;

    private zfcs_publicDiscussionPhase1SuspensionTypeCommonInfo commonInfoField;

    private zfcs_publicDiscussionPhase1Type phase1Field;

    private zfcs_publicDiscussionrSuspensionActionType actionField;

    private string reasonField;

    private zfcs_printFormType printFormField;

    private zfcs_extPrintFormType extPrintFormField;

    private zfcs_publicDiscussionPhase1SuspensionTypeAttachment[] attachmentsField;

    public long id
    {
      get { return idField; }
      set { idField = value; }
    }

    [XmlIgnore]
    public bool idSpecified
    {
      get { return idFieldSpecified; }
      set { idFieldSpecified = value; }
    }

    public DateTime docPublishDate
    {
      get { return docPublishDateField; }
      set { docPublishDateField = value; }
    }

    [XmlIgnore]
    public bool docPublishDateSpecified
    {
      get { return docPublishDateFieldSpecified; }
      set { docPublishDateFieldSpecified = value; }
    }

    public zfcs_publicDiscussionPhase1SuspensionTypeCommonInfo commonInfo
    {
      get { return commonInfoField; }
      set { commonInfoField = value; }
    }

    public zfcs_publicDiscussionPhase1Type phase1
    {
      get { return phase1Field; }
      set { phase1Field = value; }
    }

    public zfcs_publicDiscussionrSuspensionActionType action
    {
      get { return actionField; }
      set { actionField = value; }
    }

    public string reason
    {
      get { return reasonField; }
      set { reasonField = value; }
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

    [XmlArrayItem("attachment", IsNullable = false)]
    public zfcs_publicDiscussionPhase1SuspensionTypeAttachment[] attachments
    {
      get { return attachmentsField; }
      set { attachmentsField = value; }
    }
  }
}
