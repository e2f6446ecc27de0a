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
  public class zfcs_publicDiscussionProtocolType
  {
    private DateTime protocolDateField;

    private DateTime protocolPublishDateField;

    private bool protocolPublishDateFieldSpecified;

    private string protocolNumberField;

    private zfcs_publicDiscussionDecisionRef decisionField;

    private zfcs_publicDiscussionFoundationRef foundationField;

    private zfcs_publicDiscussionProtocolTypeAttachment[] attachmentsField;

    public DateTime protocolDate
    {
      get { return protocolDateField; }
      set { protocolDateField = value; }
    }

    public DateTime protocolPublishDate
    {
      get { return protocolPublishDateField; }
      set { protocolPublishDateField = value; }
    }

    [XmlIgnore]
    public bool protocolPublishDateSpecified
    {
      get { return protocolPublishDateFieldSpecified; }
      set { protocolPublishDateFieldSpecified = value; }
    }

    public string protocolNumber
    {
      get { return protocolNumberField; }
      set { protocolNumberField = value; }
    }

    public zfcs_publicDiscussionDecisionRef decision
    {
      get { return decisionField; }
      set { decisionField = value; }
    }

    public zfcs_publicDiscussionFoundationRef foundation
    {
      get { return foundationField; }
      set { foundationField = value; }
    }

    [XmlArrayItem("attachment", IsNullable = false)]
    public zfcs_publicDiscussionProtocolTypeAttachment[] attachments
    {
      get { return attachmentsField; }
      set { attachmentsField = value; }
    }
  }
}
