/*
 * Holds one organisation's Inn and Kpp as plain strings.
 */
#region


#endregion

namespace Costs.Licensing
{
  public class InnKppPair
  {
    #region ИНН

    public string Inn { get; set; }

    #endregion

    #region КПП

    public string Kpp { get; set; }

    #endregion
  }
}
