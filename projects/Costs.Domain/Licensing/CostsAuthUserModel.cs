/*
 * Profile of an authenticated user: roles, name and contacts, login, the Inn, Kpp and Spz codes, a
 * Guid and external id, creation time and flags.
 */
#region

using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

#endregion

namespace Costs.Licensing
{
  public class CostsAuthUserModel
  {
    /// <summary>
    /// Starts as an empty list, so it is non-null unless reassigned.
    /// </summary>
    public List<string> Roles { get; set; } = new List<string>();

    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string Phone { get; set; }
    public string Login { get; set; }

    public string Inn { get; set; }
    public string Kpp { get; set; }
    public string Spz { get; set; }

    public Guid Guid { get; set; }
    public string ExternalUserId { get; set; }

    public DateTimeOffset Created { get; set; }

    public bool IsEmailConfirmed { get; set; }

    public bool StoredInDb { get; set; }
  }
}
