/*
 * Serializable holder of EIS credentials: login, password and a certificate thumbprint, all plain
 * strings with no checks.
 */
#region

using System;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

#endregion

namespace Costs.Domain.ИнтеграцияООС
{
  [Serializable]
  public class OosCredentials
  {
    #region Login

    public string Login { get; set; }

    #endregion

    #region Password

    public string Password { get; set; }

    #endregion

    #region CertificateThumbprint

    public string CertificateThumbprint { get; set; }

    #endregion
  }
}
