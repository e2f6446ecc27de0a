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
  public class zfcs_publicDiscussionPurchasePlanAddInfoType
  {
    private string purchasePlanNumberField;

    private string purchasePlanPositionNumberField;

    private string orderNumberField;

    private string purchaseCodeField;

    private zfcs_placingWayType placingWayField;

    private int yearField;

    private bool yearFieldSpecified;

    private string objectInfoField;

    private string planContractMaxPriceField;

    private zfcs_purchaseOrganizationType customerField;

    private zfcs_publicDiscussionPurchasePlanAddInfoTypePlanType planTypeField;

    private bool planTypeFieldSpecified;

    public string purchasePlanNumber
    {
      get { return purchasePlanNumberField; }
      set { purchasePlanNumberField = value; }
    }

    public string purchasePlanPositionNumber
    {
      get { return purchasePlanPositionNumberField; }
      set { purchasePlanPositionNumberField = value; }
    }

    public string orderNumber
    {
      get { return orderNumberField; }
      set { orderNumberField = value; }
    }

    public string purchaseCode
    {
      get { return purchaseCodeField; }
      set { purchaseCodeField = value; }
    }

    public zfcs_placingWayType placingWay
    {
      get { return placingWayField; }
      set { placingWayField = value; }
    }

    public int year
    {
      get { return yearField; }
      set { yearField = value; }
    }

    [XmlIgnore]
    public bool yearSpecified
    {
      get { return yearFieldSpecified; }
      set { yearFieldSpecified = value; }
    }

    public string objectInfo
    {
      get { return objectInfoField; }
      set { objectInfoField = value; }
    }

    public string planContractMaxPrice
    {
      get { return planContractMaxPriceField; }
      set { planContractMaxPriceField = value; }
    }

    public zfcs_purchaseOrganizationType customer
    {
      get { return customerField; }
      set { customerField = value; }
    }

    public zfcs_publicDiscussionPurchasePlanAddInfoTypePlanType planType
    {
      get { return planTypeField; }
      set { planTypeField = value; }
    }

    [XmlIgnore]
    public bool planTypeSpecified
    {
      get { return planTypeFieldSpecified; }
      set { planTypeFieldSpecified = value; }
    }
  }
}
