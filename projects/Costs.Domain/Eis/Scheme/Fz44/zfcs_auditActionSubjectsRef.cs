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
  public class zfcs_auditActionSubjectsRef
  {
    private long idField;

    private string nameField;

    public long id
    {
      get { return idField; }
      set { idField = value; }
    }

    public string name
    {
      get { return nameField; }
      set { nameField = value; }
    }
  }
}
