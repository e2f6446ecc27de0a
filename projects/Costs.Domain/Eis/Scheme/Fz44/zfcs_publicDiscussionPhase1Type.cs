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
  public class zfcs_publicDiscussionPhase1Type
  {
    private string publicDiscussionPhase1NumField;

    private zfcs_organizationInfoType publicDiscussionOrgField;

    private zfcs_publicDiscussionPurchasePlanAddInfoType purchasePlanInfoField;

    private bool zKPart14St112Field;

    private bool zKPart14St112FieldSpecified;

    private zfcs_publicDiscussionPhase1TypeTerm termField;

    private zfcs_publicDiscussionPhase1TypeHearing hearingField;

    private zfcs_publicDiscussionPhase1TypeChangeType changeTypeField;

    private zfcs_publicDiscussionPhase1TypePurchasePlanPositionCurrentYearInfo purchasePlanPositionCurrentYearInfoField;

    private zfcs_publicDiscussionPhase1TypePurchasePlanPositionLastYearInfo purchasePlanPositionLastYearInfoField;

    public string publicDiscussionPhase1Num
    {
      get { return publicDiscussionPhase1NumField; }
      set { publicDiscussionPhase1NumField = value; }
    }

    public zfcs_organizationInfoType publicDiscussionOrg
    {
      get { return publicDiscussionOrgField; }
      set { publicDiscussionOrgField = value; }
    }

    public zfcs_publicDiscussionPurchasePlanAddInfoType purchasePlanInfo
    {
      get { return purchasePlanInfoField; }
      set { purchasePlanInfoField = value; }
    }

    public bool ZKPart14St112
    {
      get { return zKPart14St112Field; }
      set { zKPart14St112Field = value; }
    }

    [XmlIgnore]
    public bool ZKPart14St112Specified
    {
      get { return zKPart14St112FieldSpecified; }
      set { zKPart14St112FieldSpecified = value; }
    }

    public zfcs_publicDiscussionPhase1TypeTerm term
    {
      get { return termField; }
      set { termField = value; }
    }

    public zfcs_publicDiscussionPhase1TypeHearing hearing
    {
      get { return hearingField; }
      set { hearingField = value; }
    }

    public zfcs_publicDiscussionPhase1TypeChangeType changeType
    {
      get { return changeTypeField; }
      set { changeTypeField = value; }
    }

    public zfcs_publicDiscussionPhase1TypePurchasePlanPositionCurrentYearInfo purchasePlanPositionCurrentYearInfo
    {
      get { return purchasePlanPositionCurrentYearInfoField; }
      set { purchasePlanPositionCurrentYearInfoField = value; }
    }

    public zfcs_publicDiscussionPhase1TypePurchasePlanPositionLastYearInfo purchasePlanPositionLastYearInfo
    {
      get { return purchasePlanPositionLastYearInfoField; }
      set { purchasePlanPositionLastYearInfoField = value; }
    }
  }
}
