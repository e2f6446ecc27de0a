/*
 * One allowed-customer entry holding an Inn and a Kpp string.
 */
namespace Costs.Licensing
{
    public class InnKppPair
    {
        public string Inn { get; set; }
        public string Kpp { get; set; }
    }
}
