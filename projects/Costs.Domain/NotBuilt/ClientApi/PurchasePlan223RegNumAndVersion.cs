/*
 * Value pair of a registry number and an integer version.
 */
namespace Costs.ClientApi
{
  public struct PurchasePlan223RegNumAndVersion
  {
    public string RegNum { get; set; }
    public int Version { get; set; }
  }
}
